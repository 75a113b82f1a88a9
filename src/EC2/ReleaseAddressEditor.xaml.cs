/*
 * Presents the release-address activity as a WPF property pane bound to a ReleaseAddressBinder
 * held in DataContext. ActivityChanged sets the binder, loads the session control and opens the
 * elastic IP section. ActivityValidating requires the session control to pass and a public IP to
 * be entered. ActivityChanging saves the session control, then the binder.
 */
using System;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.EC2.ReleaseAddressActivity), AutowireBinder = true)]
    public partial class ReleaseAddressEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public ReleaseAddressBinder Binder
        {
            get { return (ReleaseAddressBinder)DataContext; }
            set { DataContext = value; }
        }
        public ReleaseAddressEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(ReleaseAddressEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(ReleaseAddressEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(ReleaseAddressEditor_ActivityValidating);
        }

        private void ReleaseAddressEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Rejected by default; only a passing session check followed by a filled public IP box
            // sets this to true.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))  return;
            // Only emptiness is tested: any non-empty text, such as "abc", passes whether or not
            // it reads as an IP address.
            if (!Validate(txtPublicIp, !String.IsNullOrEmpty(txtPublicIp.Text), R.ErrorEC2MissingPublicIP)) return;
            args.IsValid = true;
        }

        private void ReleaseAddressEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void ReleaseAddressEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = (args.Binder as ReleaseAddressBinder);
            sessionCtrl.Load();
            elasticIPExpander.IsExpanded = true;
        }
    }
}
