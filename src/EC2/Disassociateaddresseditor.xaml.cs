/*
 * Code-behind for the WPF editor of DisassociateAddressActivity, using a DiassociateAddressBinder
 * as its DataContext. Changed installs the binder and loads the session control. Validating
 * requires a valid session and a public IP. Changing saves the session control and then the binder
 * into the event's parameters.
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
    [ActivityPresentation(Presents = typeof(DisassociateAddressActivity), AutowireBinder = true)]
    public partial class DisassociateAddressEditor
    {
        public DisassociateAddressEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.DisassociateAddressEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.DisassociateAddressEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.DisassociateAddressEditor_ActivityValidating);
        }

        public DiassociateAddressBinder Binder
        {
            get { return (DiassociateAddressBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        private void DisassociateAddressEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set to false first, so a failed session check or an empty public IP leaves the
            // activity invalid.
            args.IsValid = false;
            // The session control is checked before the form field, so a session error is reported
            // ahead of a missing public IP.
            if (!this.sessionCtrl.Validate(this)) return;
            if (!base.Validate(txtPublicIp, !string.IsNullOrEmpty(txtPublicIp.Text), R.ErrorEC2MissingPublicIP)) return;
            args.IsValid = true;
        }

        private void DisassociateAddressEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void DisassociateAddressEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder becomes the DataContext before the session control loads, and both happen
            // before the expander opens.
            this.Binder = args.Binder as DiassociateAddressBinder;
            this.sessionCtrl.Load();
            this.elasticIPExpander.IsExpanded = true;
        }
    }
}
