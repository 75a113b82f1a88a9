/*
 * Backs the property pane for DeleteVolumeActivity, using the same three-event cycle as the other
 * EC2 panes. Loading an activity sets the binder as DataContext and refreshes the session control.
 * Validation requires the session control, then a non-empty volume ID. Committing a change saves
 * the session control first, then calls the binder's Save with the event's parameters and this
 * pane.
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
    [ActivityPresentation(Presents = typeof(DeleteVolumeActivity), AutowireBinder = true)]
    public partial class DeleteVolumeEditor : ActivityPropertyPane
    {
        public DeleteVolumeEditor()
        {
            // InitializeComponent must run first, because the handlers attached next use
            // sessionCtrl, txtVolumeId and volumeExpander.
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(DeleteVolumeEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(DeleteVolumeEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(DeleteVolumeEditor_ActivityValidating);
        }
     
        public DeleteVolumeBinder Binder
        {
            get
            {
                // Returns null when DataContext is null. The explicit cast throws if DataContext
                // holds something other than a DeleteVolumeBinder.
                return (DeleteVolumeBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region events

        private void DeleteVolumeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaulting to false means only the path through both checks marks the activity
            // valid.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this))
                return;
                        
            // The volume ID check runs only after the session control validates, so at most one of
            // the two fails per pass.
            if (!this.Validate(txtVolumeId, !string.IsNullOrEmpty(txtVolumeId.Text),
                              R.ErrorEC2MissingVolumeID))
                return;

            args.IsValid = true;
		}

        private void DeleteVolumeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void DeleteVolumeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // With the as cast, an incompatible binder results in a null DataContext rather than
            // an exception.
            Binder = args.Binder as DeleteVolumeBinder;

            this.sessionCtrl.Load();
            // The expander is opened on every activity load, whatever state the user left it in.
            this.volumeExpander.IsExpanded = true;
        }

        #endregion events
    }
}
