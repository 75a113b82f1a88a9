/*
 * Property pane for the list-tables activity. Session settings are handled by sessionCtrl and the
 * remaining fields by a ListTablesBinder set as the DataContext. ActivityChanged sets the binder
 * and then loads sessionCtrl, and ActivityChanging saves sessionCtrl before the binder. Validation
 * checks the session first and then requires a result dataset name.
 */
using BelveNex.Plugins;
using BelveNex.Plugins.Amazon.Binders.DynamoDB;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using System.Windows.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
	[ActivityPresentation(Presents = typeof(Amazon.Activities.DynamoDB.ListTablesActivity), AutowireBinder = true)]
	public partial class ListTablesEditor : Plugins.UI.WPF.ActivityPropertyPane
	{
		public ListTablesEditor()
		{
			InitializeComponent();

			ActivityChanged += new ActivityChangedEventHandler(ListTablesEditor_ActivityChanged);
			ActivityChanging += new ActivityChangingEventHandler(ListTablesEditor_ActivityChanging);
			ActivityValidating += new ActivityValidateEventHandler(ListTablesEditor_ActivityValidating);
		}

		public ListTablesBinder Binder
		{
			get { return (ListTablesBinder)base.DataContext; }
			set { base.DataContext = value; }
		}

		private void ListTablesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			args.IsValid = false;

			// If the session control fails validation, the result dataset is not checked, so at
			// most one of the two checks reports a problem.
			if (!sessionCtrl.Validate(this))
				return;

			// The message reused here is the SES missing-result-dataset resource.
			if (!Validate(txtResultDataset, !string.IsNullOrEmpty(txtResultDataset.Text), R.ErrorSESMissingResultDataset))
				return;

			args.IsValid = true;
		}

		private void ListTablesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			// This runs before Binder.Save, so whatever sessionCtrl.Save writes is already in
			// place when the binder writes args.Parameters.
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);
		}

		private void ListTablesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			Binder = args.Binder as ListTablesBinder;
			// The load is called only after Binder has been replaced for the new activity.
			sessionCtrl.Load();
			tableExpander.IsExpanded = true;
			expConnection.IsExpanded = true;
		}
	}
}
