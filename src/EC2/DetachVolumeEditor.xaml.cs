/*
 * Code-behind for the WPF editor of DetachVolumeActivity, with a DetachVolumeBinder as the
 * DataContext. Changed installs the binder, loads the session control and opens the volume
 * expander. Validating needs a valid session and a volume ID. Changing saves the session control
 * and then the binder into the event's parameters.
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
    [ActivityPresentation(Presents = typeof(DetachVolumeActivity), AutowireBinder = true)]
    public partial class DetachVolumeEditor
    {
        public DetachVolumeEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.DetachVolumeEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.DetachVolumeEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.DetachVolumeEditor_ActivityValidating);
        }

        public DetachVolumeBinder Binder
        {
            get { return (DetachVolumeBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        private void DetachVolumeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this)) return;
            // Only emptiness is checked, so any non-empty text, even whitespace, is accepted as a
            // volume ID.
            if (!base.Validate(txtVolumeId, !string.IsNullOrEmpty(txtVolumeId.Text), R.ErrorEC2MissingVolumeID)) return;
            args.IsValid = true;
        }

        private void DetachVolumeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control saves its own state first, and the binder then writes into
            // args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void DetachVolumeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast gives null for a binder of any other type, and that null becomes the
            // DataContext.
            this.Binder = args.Binder as DetachVolumeBinder;
            this.sessionCtrl.Load();
            this.volumeExpander.IsExpanded = true;
        }
    }
}
