/*
 * Backs the property pane for CreateSnapshotActivity. When the host raises ActivityChanged, the
 * pane takes the supplied binder as its DataContext, loads the session control and opens the
 * snapshot expander. On ActivityValidating it checks the session control first, then the volume ID
 * box. On ActivityChanging it saves the session control, then has the binder write into the
 * event's parameters. The binder is held only in DataContext, so the Binder property and any XAML
 * bindings share the same object.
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
    [ActivityPresentation(Presents = typeof(CreateSnapshotActivity), AutowireBinder = true)]
    public partial class CreateSnapshotEditor : ActivityPropertyPane
    {
        public CreateSnapshotEditor()
        {
            InitializeComponent();

             // Handlers are attached after InitializeComponent, so the named controls they touch
             // already exist when any of them runs.
             base.ActivityChanged += new ActivityChangedEventHandler(CreateSnapshotEditor_ActivityChanged);
             base.ActivityChanging += new ActivityChangingEventHandler(CreateSnapshotEditor_ActivityChanging);
             base.ActivityValidating += new ActivityValidateEventHandler(CreateSnapshotEditor_ActivityValidating);
        }
     
        public CreateSnapShotBinder Binder
        {
            get
            {
                // This is an explicit cast: it returns null when DataContext is null and throws if
                // DataContext holds an object of another type.
                return (CreateSnapShotBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region events

        private void CreateSnapshotEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // The result starts out false, so every early return below leaves the activity
            // rejected; only passing both checks reaches the true assignment.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this))
                return;
                        
            // IsNullOrEmpty treats a box that holds only spaces as filled, so a blank-looking
            // volume ID still passes.
            if (!this.Validate(txtSnapshotVolumeID, !string.IsNullOrEmpty(txtSnapshotVolumeID.Text),
                              R.ErrorEC2MissingVolumeID))
                return;

            args.IsValid = true;
            }
            
        private void CreateSnapshotEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void CreateSnapshotEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
			// The as cast yields null for a binder of any other type, which clears DataContext
			// instead of throwing.
			Binder = args.Binder as CreateSnapShotBinder;

            this.sessionCtrl.Load();
            this.snapshotExpander.IsExpanded = true;
         }
            
        #endregion events
    }
    }
