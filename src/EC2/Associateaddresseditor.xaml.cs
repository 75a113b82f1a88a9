/*
 * Code-behind for the WPF editor of AssociateAddressActivity, with an AssociateAddressBinder held
 * as the DataContext. The constructor wires three events. ActivityChanged installs the binder,
 * loads the session control and opens the Elastic IP expander. ActivityValidating checks the
 * session, then the public IP and instance ID boxes. ActivityChanging saves the session control
 * and then the binder into the event's parameters, so it needs a binder from an earlier Changed
 * event.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI;
using System.Reflection;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Plugins.Amazon.Activities.EC2;
using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(AssociateAddressActivity), AutowireBinder = true)]
    public partial class AssociateAddressEditor
    {
        public AssociateAddressEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.AssociateAddressEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.AssociateAddressEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.AssociateAddressEditor_ActivityValidating);
        }

        public AssociateAddressBinder Binder
        {
            get { return (AssociateAddressBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        private void AssociateAddressEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so that every early return below leaves the activity rejected;
            // only passing all checks reaches the final true.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this)) return;
            // Checks run in order and stop at the first failure, so the instance ID is checked
            // only once the public IP is filled. IsNullOrEmpty accepts whitespace, so a Text of "
            // " passes.
            if (!base.Validate(txtPublicIp, !string.IsNullOrEmpty(txtPublicIp.Text), R.ErrorEC2MissingPublicIP)) return;
            if (!base.Validate(txtAddressInstanceId, !string.IsNullOrEmpty(txtAddressInstanceId.Text), R.ErrorRDSMissingInstanceID)) return;
            args.IsValid = true;
        }

        private void AssociateAddressEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void AssociateAddressEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as AssociateAddressBinder;
            this.sessionCtrl.Load();
            this.elasticIPExpander.IsExpanded = true;
        }
    }
}
