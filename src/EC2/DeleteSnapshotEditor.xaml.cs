/*
 * Backs the property pane for DeleteSnapshotActivity. ActivityChanged installs the host's binder
 * as DataContext, loads the session control and opens the snapshot expander. ActivityValidating
 * passes only when the session control validates and the snapshot ID box is not empty.
 * ActivityChanging stores the session control's state, then asks the binder to save the pane's
 * values into the event's parameter collection.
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
    [ActivityPresentation(Presents = typeof(DeleteSnapshotActivity), AutowireBinder = true)]
    public partial class DeleteSnapshotEditor : ActivityPropertyPane
    {
        public DeleteSnapshotEditor()
        {
            // Controls declared in XAML are created here, before the event handlers below can
            // refer to them.
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(DeleteSnapshotEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(DeleteSnapshotEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(DeleteSnapshotEditor_ActivityValidating);
        }
     
        public DeleteSnapShotBinder Binder
        {
            get
            {
                // An explicit cast of DataContext: null gives null, and an object of another type
                // throws.
                return (DeleteSnapShotBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region events

        private void DeleteSnapshotEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid is set false up front, so returning early from either check reports the
            // activity as invalid.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this))
                return;
                        
            // A snapshot ID made only of spaces is not empty under IsNullOrEmpty, so it passes
            // this check.
            if (!this.Validate(txtDeleteSnapshotId, !string.IsNullOrEmpty(txtDeleteSnapshotId.Text),
                              R.ErrorRDSMissingSnapshotID))
                return;

            args.IsValid = true;
		}

        private void DeleteSnapshotEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            // The binder receives both the parameter collection and this pane, and it runs after
            // the session control has saved.
            Binder.Save(args.Parameters, this);
        }

        private void DeleteSnapshotEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast leaves DataContext null when the binder is not a DeleteSnapShotBinder.
            Binder = args.Binder as DeleteSnapShotBinder;

            this.sessionCtrl.Load();
            this.snapshotExpander.IsExpanded = true;
        }

        #endregion events
    }
}
