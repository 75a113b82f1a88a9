/*
 * Edits a ListDomainsActivity. The selected activity's binder becomes the DataContext and the
 * session control loads. On change, the session control and then the binder save into the event
 * parameters. Validation needs a valid session plus a non-empty dataset name in txtDomainDataset,
 * which is checked in that order.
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
	/// Interaction logic for ListDomainsEditor.xaml
	/// </summary>
	[ActivityPresentation(AutowireBinder = true, Presents = typeof(ListDomainsActivity))]
	public partial class ListDomainsEditor : ActivityPropertyPane
	{
		public ListDomainsEditor()
		{
			InitializeComponent();

			base.ActivityChanged += new ActivityChangedEventHandler(ListDomainsEditor_ActivityChanged);
			base.ActivityChanging += new ActivityChangingEventHandler(ListDomainsEditor_ActivityChanging);
			base.ActivityValidating += new ActivityValidateEventHandler(ListDomainsEditor_ActivityValidating);
		}

		public ListDomainsBinder Binder
		{
			// The explicit cast throws if DataContext holds another type, and a null DataContext
			// gives null.
			get { return (ListDomainsBinder)DataContext; }
			set 
			{
				DataContext = value;
			}
		}

		void ListDomainsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// IsValid stays false unless both checks pass; the first failing check stops the rest.
			args.IsValid = false;
			if (!sessionCtrl.Validate(this)) return;
			// The dataset field is checked, with its own dataset-name error, because this pane has
			// no domain-name field.
			if (!Validate(txtDomainDataset, !string.IsNullOrEmpty(txtDomainDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;
			args.IsValid = true;
		}

		void ListDomainsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);
		}

		void ListDomainsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			Binder = args.Binder as ListDomainsBinder;
			sessionCtrl.Load();
			domainExpander.IsExpanded = true;
		}
	}
}
