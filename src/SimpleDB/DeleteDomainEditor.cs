/*
 * Edits a DeleteDomainActivity and follows the same cycle as the other SimpleDB panes. Selecting
 * an activity makes its binder the DataContext and loads the session control. A pending change
 * saves the session control and then the binder into the event parameters. The activity counts as
 * valid only when the session control validates and a domain name has been typed.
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
	/// Interaction logic for DeleteDomainEditor.xaml
	/// </summary>
	[ActivityPresentation(AutowireBinder = true, Presents = typeof(DeleteDomainActivity))]
	public partial class DeleteDomainEditor : ActivityPropertyPane
	{
		public DeleteDomainEditor()
		{
			InitializeComponent();

			base.ActivityChanged += new ActivityChangedEventHandler(DeleteDomainEditor_ActivityChanged);
			base.ActivityChanging += new ActivityChangingEventHandler(DeleteDomainEditor_ActivityChanging);
			base.ActivityValidating += new ActivityValidateEventHandler(DeleteDomainEditor_ActivityValidating);
		}

		public DeleteDomainBinder Binder
		{
			// Reads the binder back from DataContext, so the getter and the XAML bindings always
			// share one object.
			get { return (DeleteDomainBinder)DataContext; }
			set 
			{
				DataContext = value;
			}
		}

		void DeleteDomainEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Defaults to invalid, and the session check runs before the domain-name check, so a
			// bad session is the one reported when both fail.
			args.IsValid = false;
			if (!sessionCtrl.Validate(this)) return;
			if (!Validate(txtDomainName, !string.IsNullOrEmpty(txtDomainName.Text), R.ErrorSimpleDBMissngDomainName)) return;
			args.IsValid = true;
		}

		void DeleteDomainEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);
		}

		void DeleteDomainEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			// With as, a binder of any other type becomes null instead of throwing.
			Binder = args.Binder as DeleteDomainBinder;
			sessionCtrl.Load();
			domainExpander.IsExpanded = true;
		}
	}
}
