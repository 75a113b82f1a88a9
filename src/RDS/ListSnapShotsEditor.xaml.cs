/*
 * Edits a ListSnapShotsActivity in a WPF property pane. Loading an activity binds its binder and
 * restores the session control. Validation requires a session and a dataset name, and it allows at
 * most one of snapshot ID and instance identifier to be filled. Switching away saves the session
 * control and then the binder's parameters.
 */
using BelveNex.Plugins.Amazon.Activities.RDS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.RDS;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
    /// <summary>
    /// Interaction logic for ListSnapShotsEditor.xaml
    /// </summary>
    [ActivityPresentation(
       Presents = typeof(ListSnapShotsActivity), AutowireBinder = true)]
    public partial class ListSnapShotsEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public ListSnapShotsEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(ListSnapShotsEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(ListSnapShotsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListSnapShotsEditor_ActivityValidating);
        }
        public ListSnapShotBinder Binder
        {
            get
            {
                return (ListSnapShotBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void ListSnapShotsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            if (!Validate(txtSnapshotDataset, !string.IsNullOrEmpty(txtSnapshotDataset.Text), R.ErrorSimpleDBMissngDomainDataset))
                return;

            // The snapshot ID and instance identifier exclude each other. Either one alone passes,
            // and so do both empty, but an ID together with an instance identifier reaches the
            // forced failure below. Whitespace counts as filled.
            if (!string.IsNullOrEmpty(txtSnapshotID.Text))
            {
                if (!string.IsNullOrEmpty(txtSnapshotInstanceIdentifier.Text))
                {
                    // Passing false forces a failure, with the error shown on the snapshot ID box.
                    if (!Validate(txtSnapshotID, false, R.SnapshotIDORInstanceID))
                        return;
                }
            }
            args.IsValid = true;

        }
        void ListSnapShotsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }


        void ListSnapShotsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast leaves Binder null when the event carries some other binder type.
            Binder = args.Binder as ListSnapShotBinder;
            sessionCtrl.Load();
            snapshotExpander.IsExpanded = true;
        }
    }
}
