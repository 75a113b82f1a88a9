/*
 * Edits a DeleteSnapShotActivity in a WPF property pane, with the same handler cycle as the
 * security group editors. ActivityChanged binds the binder and loads the session control, and
 * ActivityValidating requires a snapshot ID and a valid session. ActivityChanging saves the
 * session control and then the binder. Here R comes from a namespace import rather than an alias.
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
    /// Interaction logic for DeleteSnapShotEditor.xaml
    /// </summary>
    [ActivityPresentation(
       Presents = typeof(DeleteSnapShotActivity), AutowireBinder = true)]
    public partial class DeleteSnapShotEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public DeleteSnapShotEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(DeleteSnapShotEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(DeleteSnapShotEditor_ActivityChanging);

            this.ActivityValidating += new ActivityValidateEventHandler(DeleteSnapShotEditor_ActivityValidating);
        }
        public DeleteSnapShotBinder Binder
        {
            get
            {
                return (DeleteSnapShotBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void DeleteSnapShotEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            // Unlike the security group editors, this one checks the snapshot ID before the
            // session, so a missing ID is reported first even when the session is also invalid.
            if (!Validate(txtSnapshotID, !string.IsNullOrEmpty(txtSnapshotID.Text), R.ErrorRDSMissingSnapshotID))
                return;

            if (!sessionCtrl.Validate(this))
                return;

            args.IsValid = true;
        }
        void DeleteSnapShotEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }


        void DeleteSnapShotEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteSnapShotBinder;
            sessionCtrl.Load();
            // Opens the snapshot section rather than a security one whenever an activity is
            // loaded.
            snapshotExpander.IsExpanded = true;
        }
    }
}
