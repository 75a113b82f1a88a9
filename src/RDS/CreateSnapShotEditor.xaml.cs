/*
 * Edits a create-snapshot activity in three steps: on load the activity's binder becomes the
 * DataContext and the session control loads, on validation the session control and then two
 * required text fields are checked, and on change the session control saves before the binder
 * writes the activity parameters.
 */
using System;
using System.Windows;
using AM = BelveNex.Plugins;

using Binders = BelveNex.Plugins.Amazon.Binders.RDS;

using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Interaction logic for CreateSnapShotEditor.xaml
	/// </summary>
	[AM.UI.ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.CreateSnapShotActivity), AutowireBinder = true)]
	public partial class CreateSnapShotEditor : AM.UI.WPF.ActivityPropertyPane
    {

		public CreateSnapShotEditor()
		{
			InitializeComponent();
			this.ActivityChanged += new AM.UI.ActivityChangedEventHandler(CreateSnapShotEditor_ActivityChanged);
            this.ActivityChanging += new AM.UI.ActivityChangingEventHandler(CreateSnapShotEditor_ActivityChanging);
            this.ActivityValidating += new AM.UI.ActivityValidateEventHandler(CreateSnapShotEditor_ActivityValidating);
		}
		
		public Binders.CreateSnapShotBinder Binder
		{
			get { return (Binders.CreateSnapShotBinder)DataContext; }
			set { DataContext = value; }
		}

        private void CreateSnapShotEditor_ActivityValidating(object sender, AM.UI.ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return below rejects the activity.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            
            // Checks stop at the first failure: with both text boxes empty, only the snapshot ID
            // error is raised.
            if (!Validate(txtSnapshotID, !String.IsNullOrEmpty(txtSnapshotID.Text),
                R.ErrorRDSMissingSnapshotID))
                return;

            if (!Validate(txtSnapshotInstanceIdentifier, !String.IsNullOrEmpty(txtSnapshotInstanceIdentifier.Text),
                R.ErrorRDSMissingInstanceID))
                return;
            
            args.IsValid = true;
        }

        private void CreateSnapShotEditor_ActivityChanging(object sender, AM.UI.ActivityChangingEventArgs args)
        {            
            // Session settings are saved first, then the binder writes args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters,this);
        }

        private void CreateSnapShotEditor_ActivityChanged(object sender, AM.UI.ActivityChangedEventArgs args)
        {
            // The as-cast leaves Binder null when the event carries a binder of another type.
            Binder = args.Binder as Binders.CreateSnapShotBinder;

            sessionCtrl.Load();
            this.snapshotExpander.IsExpanded = true;
        }
    }
}
