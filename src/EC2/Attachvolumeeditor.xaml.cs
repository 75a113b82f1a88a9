/*
 * Code-behind for the WPF editor of AttachVolumeActivity, using an AttachVolumeBinder held as the
 * DataContext. Changed installs the binder and loads the session control. Validating requires the
 * session plus volume ID, instance ID and device. Changing saves the session control and then the
 * binder into the event's parameters.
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
    [ActivityPresentation(Presents = typeof(AttachVolumeActivity), AutowireBinder = true)]
    public partial class AttachVolumeEditor
    {
        public AttachVolumeEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.AttachVolumeEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.AttachVolumeEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.AttachVolumeEditor_ActivityValidating);
        }

        public AttachVolumeBinder Binder
        {
            // A direct cast: a null DataContext gives null, and a DataContext of any other type
            // throws InvalidCastException.
            get { return (AttachVolumeBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        private void AttachVolumeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this)) return;
            // The three fields are checked in order, volume ID, instance ID and device, and the
            // first empty one ends validation with IsValid still false.
            if (!base.Validate(txtVolumeId, !string.IsNullOrEmpty(txtVolumeId.Text), R.ErrorEC2MissingVolumeID)) return;
            if (!base.Validate(txtVolumeInstanceId, !string.IsNullOrEmpty(txtVolumeInstanceId.Text), R.ErrorRDSMissingInstanceID)) return;
            if (!base.Validate(txtDevice, !string.IsNullOrEmpty(txtDevice.Text), R.ErrorEC2MissingDevice)) return;
            args.IsValid = true;
        }

        private void AttachVolumeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Reads Binder, which the Changed handler must already have set; with a null binder
            // this call throws.
            Binder.Save(args.Parameters, this);
        }

        private void AttachVolumeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as AttachVolumeBinder;
            this.sessionCtrl.Load();
            this.volumeExpander.IsExpanded = true;
        }
    }
}
