/*
 * Backs the property pane for AuthorizeSecurityGroupActivity, which keeps an
 * AuthorizeSecurityGroupBinder as its DataContext. The constructor wires three handlers. When an
 * activity is shown, one handler sets the binder and loads sessionCtrl. When the activity changes,
 * another saves sessionCtrl and then the binder into the event's parameters. Validation stops at
 * the first empty required box, and the binder's CIDRIPPermission flag picks which boxes are
 * required.
 */
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    /// <summary>
    /// Interaction logic for AuthorizeSecurityGroupEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(AuthorizeSecurityGroupActivity), AutowireBinder = true)]
    public partial class AuthorizeSecurityGroupEditor : ActivityPropertyPane
    {
        public AuthorizeSecurityGroupEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(AuthorizeSecurityGroupEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(AuthorizeSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(AuthorizeSecurityGroupEditor_ActivityValidating);
        }

        #region IDataSourceBinder Members

        /// <summary>
        /// Reads and writes the DataContext directly; the getter's cast throws if DataContext holds
        /// a non-null value of some other type.
        /// </summary>
        public AuthorizeSecurityGroupBinder Binder
        {
            set
            {
                this.DataContext = value;
            }

            get
            {
                return (AuthorizeSecurityGroupBinder)this.DataContext;
            }
        }

        void AuthorizeSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts false so that every early return below reports the activity as invalid; it
            // becomes true only after each check has passed.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!Validate(txtGroupName, !string.IsNullOrEmpty(txtGroupName.Text), R.ErrorEC2MissingEC2SecurityGroup)) return;

            if (!Validate(txtUserID, !string.IsNullOrEmpty(txtUserID.Text), R.ErrorEC2MissingUserId)) return;

            // When CIDRIPPermission is true, the CIDR and port boxes are required and the source
            // group boxes are skipped; when it is false, the reverse holds. For example, true with
            // an empty txtCidrIp stops here, and the port boxes are never checked.
            if (Binder.CIDRIPPermission)
            {
                if (!Validate(txtCidrIp, !string.IsNullOrEmpty(txtCidrIp.Text), R.ErrorRDSMissingCIDRIP)) return;

                if (!Validate(txtFromPort, !string.IsNullOrEmpty(txtFromPort.Text), R.ErrorEC2MissingFromPort)) return;

                if (!Validate(txtToPort, !string.IsNullOrEmpty(txtToPort.Text), R.ErrorEC2MissingToPort)) return;
            }
            else
            {
                if (!Validate(txtSourceSecurityGroupName, !string.IsNullOrEmpty(txtSourceSecurityGroupName.Text), R.ErrorEC2MissingSourceSecurityGroup)) return;

                if (!Validate(txtSourceSecurityGroupOwnerId, !string.IsNullOrEmpty(txtSourceSecurityGroupOwnerId.Text), R.ErrorEC2MissingSourceSecurityGroupOwnerID)) return;
            }

            args.IsValid = true;
        }


        void AuthorizeSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void AuthorizeSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast yields null for a binder of another type, and the binder is set before
            // sessionCtrl.Load runs.
            Binder = args.Binder as AuthorizeSecurityGroupBinder;
            this.sessionCtrl.Load();

            this.securityExpander.IsExpanded = true;
        }

        #endregion

    }
}
