/*
 * Edits an AuthorizeSecurityGroupActivity in a WPF property pane. ActivityChanged makes the
 * event's binder the DataContext, loads the session control and opens the security section.
 * ActivityValidating checks the session and the required text boxes. ActivityChanging saves the
 * session control and then has the binder write the pane's values into the event's parameters.
 */
using BelveNex.Plugins.Amazon.Activities.RDS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.RDS;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Binders;
using R = BelveNex.Resources.Plugins.Amazon.R;
using System.Windows.Controls;
using System.Windows;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
    /// <summary>
    /// Interaction logic for AuthorizeSecurityGroupEditor.xaml
    /// </summary>
    [ActivityPresentation(
       Presents = typeof(AuthorizeSecurityGroupActivity), AutowireBinder = true)]
    public partial class AuthorizeSecurityGroupEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public AuthorizeSecurityGroupEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(AuthorizeSecurityGroupEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(AuthorizeSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(AuthorizeSecurityGroupEditor_ActivityValidating);

        }
        /// <summary>
        /// Typed view of DataContext, which ActivityChanged sets from the event's binder, so the
        /// XAML bindings and Binder.Save work on the same object.
        /// </summary>
        public AuthorizeSecurityGroupBinder Binder
        {
            get
            {
                return (AuthorizeSecurityGroupBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void AuthorizeSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so every early return below reports failure; only reaching the end
            // marks the activity valid.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtSecurityGroupName, !string.IsNullOrEmpty(txtSecurityGroupName.Text), R.ErrorRDSMissingSecurityGroup))
                return;
            // The binder's CIDRIP flag picks the authorization form. When it is true only the
            // CIDR/IP box is required; otherwise both the EC2 group name and the owner ID are. For
            // example, a filled name with an empty owner ID fails at the owner check.
            if (Binder.CIDRIP)
            {
                if (!Validate(txtCIDRIP, !string.IsNullOrEmpty(txtCIDRIP.Text), R.ErrorRDSMissingCIDRIP))
                    return;
            }
            else
            {
                if (!Validate(txtName, !string.IsNullOrEmpty(txtName.Text), R.ErrorRDSMissingEC2SecurityGroup))
                    return;

                if (!Validate(txtOwnerID, !string.IsNullOrEmpty(txtOwnerID.Text), R.ErrorRDSMissingEC2OwnerID))
                    return;
            }
            args.IsValid = true;
        }
        void AuthorizeSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }


        void AuthorizeSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast yields null when the event carries a binder of another type.
            Binder = args.Binder as AuthorizeSecurityGroupBinder;
            sessionCtrl.Load();
            securityExpander.IsExpanded = true;


        }
    }
}
