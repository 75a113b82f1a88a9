/*
 * Edits a QueryActivity. The selected activity's binder becomes the DataContext, the session
 * control loads, and the data section opens. Before the activity changes, the session control
 * saves and then the binder saves into the event parameters. Validation needs a valid session, a
 * query text, and a dataset name, checked in that order.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.SimpleDB;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI.Activities;
using BelveNex.Plugins.Amazon.Binders.SimpleDB;

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
	/// <summary>
	/// Interaction logic for QueryEditor.xaml
	/// </summary>
	[ActivityPresentation(AutowireBinder = true, Presents = typeof(QueryActivity))]
	public partial class QueryEditor : ActivityPropertyPane
	{
		public QueryEditor()
		{
			InitializeComponent();

			base.ActivityChanged += new ActivityChangedEventHandler(QueryEditor_ActivityChanged);
			base.ActivityChanging += new ActivityChangingEventHandler(QueryEditor_ActivityChanging);
			base.ActivityValidating += new ActivityValidateEventHandler(QueryEditor_ActivityValidating);
		}

		public QueryBinder Binder
		{
			// The explicit cast throws if DataContext holds another type, and a null DataContext
			// gives null.
			get { return (QueryBinder)DataContext; }
			set
			{
				DataContext = value;
			}
		}

		void QueryEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Defaults to invalid, and each check returns at its first failure.
			args.IsValid = false;
			if (!sessionCtrl.Validate(this)) return;
			// The query is checked before the dataset, so when both are empty only the query is
			// flagged on that pass.
			if (!Validate(txtQuery, !string.IsNullOrEmpty(txtQuery.Text), R.ErrorSimpleDBMissngQuery)) return;
			if (!Validate(txtQueryDataset, !string.IsNullOrEmpty(txtQueryDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;
			args.IsValid = true;
		}

		void QueryEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);
		}

		void QueryEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			Binder = args.Binder as QueryBinder;
			sessionCtrl.Load();
			// The data section is opened because it holds the query and dataset fields that
			// validation requires.
			dataExpander.IsExpanded = true;
		}
	}
}
