/*
 * Edits an EndSessionActivity with no session control. Selecting an activity makes its binder the
 * DataContext and opens the credential section. A pending change saves only the binder into the
 * event's parameters. The activity is accepted once the session combo box holds text.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.SimpleDB;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
	/// <summary>
	/// Interaction logic for EndSessionEditor.xaml
	/// </summary>
	[ActivityPresentation(AutowireBinder = true, Presents = typeof(EndSessionActivity))]
	public partial class EndSessionEditor : ActivityPropertyPane
	{
		public EndSessionEditor()
		{
			// Handlers are wired once per pane instance, after the controls are built.
			InitializeComponent();

			base.ActivityChanged += new ActivityChangedEventHandler(EndSessionEditor_ActivityChanged);
			base.ActivityChanging += new ActivityChangingEventHandler(EndSessionEditor_ActivityChanging);
			base.ActivityValidating += new ActivityValidateEventHandler(EndSessionEditor_ActivityValidating);
		}

		public EndSessionBinder Binder
		{
			get { return (EndSessionBinder)DataContext; }
			set
			{
				DataContext = value;
			}
		}

		void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid, so an empty session name leaves IsValid false.
			args.IsValid = false;
			// Only the combo box's Text is tested, so any non-empty text passes, whether or not it
			// matches a list entry.
			if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorSimpleDBMissingSessionName)) return;
			args.IsValid = true;
		}

		void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			Binder.Save(args.Parameters, this);
		}

		void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			Binder = args.Binder as EndSessionBinder;
			// The credential section is expanded because it holds this pane's only required field.
			credentialExpander.IsExpanded = true;
		}
	}
}
