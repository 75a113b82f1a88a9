/*
 * Presents the revoke-security-group activity as a WPF property pane bound to a
 * RevokeSecurityGroupBinder through DataContext. Loading sets the binder, loads the session
 * control and expands the security section. Saving writes the session control, then the binder.
 * Validation always requires a group name and a user ID. After that, the binder's CIDRIPPermission
 * flag chooses which of two sets of fields must also be filled.
 */
using System;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.EC2.RevokeSecurityGroupActivity), AutowireBinder = true)]
    public partial class RevokeSecurityGroupEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public RevokeSecurityGroupBinder Binder
        {
            get { return (RevokeSecurityGroupBinder)DataContext; }
            set { DataContext = value; }
        }

        public RevokeSecurityGroupEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(RevokeSecurityGroupEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(RevokeSecurityGroupEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(RevokeSecurityGroupEditor_ActivityValidating);
        }
        #region Events

        void RevokeSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Any early return leaves the activity rejected. Only the first failing field is
            // passed to Validate, because the handler stops there.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))  return;
            if (!Validate(txtGroupName, !String.IsNullOrEmpty(txtGroupName.Text), R.ErrorEC2MissingEC2SecurityGroup))  return;
            if (!Validate(txtUserID, !String.IsNullOrEmpty(txtUserID.Text), R.ErrorEC2MissingUserId)) return;

            // When the flag is true, the rule is checked by CIDR IP and port range. When it is
            // false, it is checked by source security group name and owner. The fields of the
            // branch not taken are not checked at all, so they may stay blank.
            if (Binder.CIDRIPPermission)
            {
                if (!Validate(txtCidrIp, !String.IsNullOrEmpty(txtCidrIp.Text), R.ErrorRDSMissingCIDRIP)) return;
                // The ports are only checked for being non-empty. From "80" and to "abc" both pass
                // here, and so does a from port larger than the to port.
                if (!Validate(txtFromPort, !String.IsNullOrEmpty(txtFromPort.Text), R.ErrorEC2MissingFromPort)) return;
                if (!Validate(txtToPort, !String.IsNullOrEmpty(txtToPort.Text), R.ErrorEC2MissingToPort)) return;
            }
            else
            {
                // Used when CIDRIPPermission is false: both the source group name and its owner ID
                // must be non-empty.
                if (!Validate(txtSourceSecurityGroupName, !String.IsNullOrEmpty(txtSourceSecurityGroupName.Text), R.ErrorEC2MissingSourceSecurityGroup)) return;
                if (!Validate(txtSourceSecurityGroupOwnerId, !String.IsNullOrEmpty(txtSourceSecurityGroupOwnerId.Text), R.ErrorEC2MissingSourceSecurityGroupOwnerID)) return;
            }
            args.IsValid = true;
        }

        private void RevokeSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void RevokeSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // An as cast, so a binder of another type leaves DataContext null.
            // Binder.CIDRIPPermission then throws when validation next reads it.
            Binder = (args.Binder as RevokeSecurityGroupBinder);
            sessionCtrl.Load();
            securityExpander.IsExpanded = true;
        }
        #endregion
    }
}
