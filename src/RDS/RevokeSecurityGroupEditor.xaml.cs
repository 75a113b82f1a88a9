/*
 * Property pane for a revoke-security-group activity, wired like the other RDS panes. On load, the
 * activity's binder becomes the data context; on change, the session control and then the binder
 * are saved. Validation always needs a valid session and a security group name, then chooses
 * between two target forms by the binder's CIDRIP flag.
 */
using System.Windows;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.Amazon.Binders.RDS;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
    [ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.RevokeSecurityGroupActivity), AutowireBinder = true)]
    public partial class RevokeSecurityGroupEditor : ActivityPropertyPane
    {
        #region Constructors...

        public RevokeSecurityGroupEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(RevokeSecurityGroupEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(RevokeSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(RevokeSecurityGroupEditor_ActivityValidating);
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Backed by DataContext; the getter's cast throws if DataContext is not this binder type.
        /// </summary>
        public RevokeSecurityGroupBinder Binder
        {
            get { return (RevokeSecurityGroupBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Private Methods...

        void RevokeSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid so that any failed check returns with the activity rejected.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this)) return;
            if (Validate(this.txtSecurityGroupName, !string.IsNullOrEmpty(this.txtSecurityGroupName.Text), R.ErrorRDSMissingSecurityGroup) == false) return;
            // When CIDRIP is true only the CIDR text is required; otherwise both the EC2 group
            // name and the owner ID are. For example, CIDRIP false with a name filled in but an
            // empty owner ID stops at the owner check and stays invalid.
            if (this.Binder.CIDRIP)
            {
                if (Validate(this.txtCIDRIP, !string.IsNullOrEmpty(this.txtCIDRIP.Text), R.ErrorRDSMissingCIDRIP) == false) return;
            }
            else
            {
                if (Validate(this.txtName, !string.IsNullOrEmpty(this.txtName.Text), R.ErrorRDSMissingEC2SecurityGroup) == false) return;
                if (Validate(this.txtOwnerID, !string.IsNullOrEmpty(this.txtOwnerID.Text), R.ErrorRDSMissingEC2OwnerID) == false) return;
            }
            args.IsValid = true;
        }

        void RevokeSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control saves first; the binder then writes into args.Parameters,
            // passing this pane.
            this.sessionCtrl.Save();
            this.Binder.Save(args.Parameters, this);
        }

        void RevokeSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as RevokeSecurityGroupBinder;
            this.sessionCtrl.Load();
            this.securityExpander.IsExpanded = true;
        }

        #endregion
    }
}
