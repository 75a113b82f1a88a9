/*
 * Backs the property pane for CreateVolumeActivity. On construction it fills the availability-zone
 * combo box and attaches three handlers. ActivityChanged takes the host's binder as DataContext
 * and loads the session control. ActivityValidating requires a valid session, then a volume size,
 * then a zone. ActivityChanging saves the session control, then has the binder write the pane's
 * values into the event's parameters.
 */
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Resources;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(CreateVolumeActivity), AutowireBinder = true)]
    public partial class CreateVolumeEditor : ActivityPropertyPane
    {
        public CreateVolumeEditor()
        {
            InitializeComponent();

            // The zone list is built before the handlers are attached, so the combo box already
            // has its items before any activity is loaded into the pane.
            LoadZones();

            base.ActivityChanged += new ActivityChangedEventHandler(CreateVolumeEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(CreateVolumeEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(CreateVolumeEditor_ActivityValidating);
        }

        private void LoadZones()
        {
            // The items are display strings taken from resources. There are six, in a fixed order:
            // the no-preference entry first, then five zone entries.
            var zones = new System.Collections.ArrayList();
            zones.Add(R.ActivityEC2NoPreference.ToString());
            zones.Add(R.ActivityEC2Useast1a.ToString());
            zones.Add(R.ActivityEC2Useast1b.ToString());
            zones.Add(R.ActivityEC2Useast1c.ToString());
            zones.Add(R.ActivityEC2Useast1dP.ToString());
            zones.Add(R.ActivityEC2Useast1e.ToString());

            // The list is assigned as a whole to ItemsSource. Because LoadZones runs only from the
            // constructor, each pane instance gets the list once.
            this.cmbVolumeAvailabilityZone.ItemsSource = zones;
         }
     
        public CreateVolumeBinder Binder
        {
            get
            {
                // An explicit cast: it returns null for a null DataContext and throws for a
                // DataContext of another type.
                return (CreateVolumeBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region events

        private void CreateVolumeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // The result starts out false, so a failure at any of the three checks leaves the
            // activity invalid.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this))
                return;
                        
            // Checks stop at the first failing field. For example, an empty size returns here, and
            // the zone is not examined until the size is filled.
            if (!this.Validate(txtVolumeSize, !string.IsNullOrEmpty(txtVolumeSize.Text),
                              R.ErrorEC2MissingVolumeSize))
                return;

			// Any selected entry, including the no-preference one, counts as a zone here, because
			// only the combo box's text is tested for emptiness.
			if (!this.Validate(cmbVolumeAvailabilityZone, !string.IsNullOrEmpty(cmbVolumeAvailabilityZone.Text),
                              R.ErrorEC2MissingAvailabilityZone))
                return;


            args.IsValid = true;
            }
            
        private void CreateVolumeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void CreateVolumeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type becomes null through the as cast, and that null becomes the
            // DataContext.
            Binder = args.Binder as CreateVolumeBinder;

            this.sessionCtrl.Load();
            this.volumeExpander.IsExpanded = true;
            }
            
        #endregion events
    }
    }
