/*
 * Edits a list-instances activity whose only required field, besides a valid session, is the
 * instance dataset text box; the binder received on activity load becomes the DataContext and
 * writes the activity parameters when the activity changes.
 */
using System;
using System.Windows;
using AM = BelveNex.Plugins;

using Binders = BelveNex.Plugins.Amazon.Binders.RDS;

using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Interaction logic for ListInstancesEditor.xaml
	/// </summary>
	[AM.UI.ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.ListInstancesActivity), AutowireBinder = true)]
	public partial class ListInstancesEditor : AM.UI.WPF.ActivityPropertyPane
    {
		public ListInstancesEditor()
		{
			InitializeComponent();
			this.ActivityChanged += new AM.UI.ActivityChangedEventHandler(ListInstancesEditor_ActivityChanged);
            this.ActivityChanging += new AM.UI.ActivityChangingEventHandler(ListInstancesEditor_ActivityChanging);
            this.ActivityValidating += new AM.UI.ActivityValidateEventHandler(ListInstancesEditor_ActivityValidating);
		}
		
		public Binders.ListInstancesBinder Binder
		{
			get { return (Binders.ListInstancesBinder)DataContext; }
			set { DataContext = value; }
		}

        private void ListInstancesEditor_ActivityValidating(object sender, AM.UI.ActivityValidateEventArgs args)
        {
            // Preset to false so that a failed session check or an empty dataset name leaves the
            // activity invalid.
            args.IsValid = false;
            
            if (!sessionCtrl.Validate(this))
                return;

            // Whitespace-only text passes, since only null or empty text fails this check.
            if (!Validate(txtInstanceDataset, !String.IsNullOrEmpty(txtInstanceDataset.Text),
                R.ErrorSimpleDBMissngDomainDataset))
                return;

            args.IsValid = true;
        }

        private void ListInstancesEditor_ActivityChanging(object sender, AM.UI.ActivityChangingEventArgs args)
        {            
            sessionCtrl.Save();
            // The pane itself is passed to the binder's Save after the session control has saved.
            Binder.Save(args.Parameters,this);
        }

        private void ListInstancesEditor_ActivityChanged(object sender, AM.UI.ActivityChangedEventArgs args)
        {
            Binder = args.Binder as Binders.ListInstancesBinder;
 
            sessionCtrl.Load();
            // The instance section is expanded each time an activity is loaded.
            this.instanceExpander.IsExpanded = true;
        }
    }
}
