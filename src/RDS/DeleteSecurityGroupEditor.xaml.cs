/*
 * Edits a DeleteSecurityGroupActivity in a WPF property pane. Loading an activity makes its binder
 * the DataContext and restores the session control. Validation requires a valid session and a
 * group name. On ActivityChanging the session control is saved first, and then the binder receives
 * the pane and writes the parameters.
 */
using BelveNex.Plugins.Amazon.Activities.RDS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.RDS;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Binders;
using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
    /// <summary>
    /// Interaction logic for DeleteSecurityGroupEditor.xaml
    /// </summary>
    [ActivityPresentation(
       Presents = typeof(DeleteSecurityGroupActivity), AutowireBinder = true)]
    public partial class DeleteSecurityGroupEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public DeleteSecurityGroupEditor()
        {

            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(DeleteSecurityGroupEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(DeleteSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DeleteSecurityGroupEditor_ActivityValidating);
        }
        /// <summary>
        /// Binder and DataContext are one value, so the XAML bindings and the binder's Save see the
        /// same object.
        /// </summary>
        public DeleteSecurityGroupBinder Binder
        {
            get
            {
                return (DeleteSecurityGroupBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void DeleteSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Any return before the last line leaves the activity marked invalid; the session is
            // checked before the name.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            // In this editor txtSecurityGroupName holds the name of the group to delete. It is the
            // only required field besides the session. Whitespace-only text passes.
            if (!Validate(txtSecurityGroupName, !string.IsNullOrEmpty(txtSecurityGroupName.Text), R.ErrorRDSMissingSecurityGroup))
                return;
            args.IsValid = true;

        }
        void DeleteSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }


        void DeleteSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteSecurityGroupBinder;
            sessionCtrl.Load();
            // Opens the security section each time an activity is loaded, whatever state it was
            // left in.
            securityExpander.IsExpanded = true;
        }
    }
}
