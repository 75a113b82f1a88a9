/*
 * Edits a delete-instance activity: loading an activity sets its binder as DataContext and loads
 * the session control, validating requires the session control to pass and an instance identifier
 * to be entered, and changing saves the session control and then the binder's values into the
 * activity parameters.
 */
using System;
using System.Windows;
using AM = BelveNex.Plugins;

using Binders = BelveNex.Plugins.Amazon.Binders.RDS;

using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Interaction logic for DeleteInstanceEditor.xaml
	/// </summary>
	[AM.UI.ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.DeleteInstanceActivity), AutowireBinder = true)]
	public partial class DeleteInstanceEditor : AM.UI.WPF.ActivityPropertyPane
    {
		public DeleteInstanceEditor()
		{
			InitializeComponent();
			this.ActivityChanged += new AM.UI.ActivityChangedEventHandler(DeleteInstanceEditor_ActivityChanged);
            this.ActivityChanging += new AM.UI.ActivityChangingEventHandler(DeleteInstanceEditor_ActivityChanging);
            this.ActivityValidating += new AM.UI.ActivityValidateEventHandler(DeleteInstanceEditor_ActivityValidating);
		}
		
		public Binders.DeleteInstanceBinder Binder
		{
			get { return (Binders.DeleteInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        private void DeleteInstanceEditor_ActivityValidating(object sender, AM.UI.ActivityValidateEventArgs args)
        {
            // Invalid until every check has passed, so each early return rejects the activity.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            
            if (!Validate(txtInstanceIdentifier, !String.IsNullOrEmpty(txtInstanceIdentifier.Text),
                R.ErrorRDSMissingInstanceID))
                return;

            // A final snapshot identifier is required only when the final snapshot is not skipped:
            // with skip set and an empty identifier the activity still validates, while with skip
            // cleared and the identifier empty it fails.
            if (!Binder.IsSkipFinalSnapshot)
            {
                if (!Validate(txtFinalDBSnapshotIdentifier, !String.IsNullOrEmpty(txtFinalDBSnapshotIdentifier.Text),
                    R.ErrorRDSMissingFinalSnapShotIdentifier))
                    return;
            }

            args.IsValid = true;
        }

        private void DeleteInstanceEditor_ActivityChanging(object sender, AM.UI.ActivityChangingEventArgs args)
        {            
            sessionCtrl.Save();
            // Runs after sessionCtrl.Save, so session settings are stored before the binder writes
            // args.Parameters.
            Binder.Save(args.Parameters,this);
        }

        private void DeleteInstanceEditor_ActivityChanged(object sender, AM.UI.ActivityChangedEventArgs args)
        {
             Binder = args.Binder as Binders.DeleteInstanceBinder;

            sessionCtrl.Load();
            this.instanceExpander.IsExpanded = true;
        }
    }
}
