/*
 * Property pane for the end-session activity. ActivityChanged installs the binder as the
 * DataContext, ActivityChanging saves it into args.Parameters, and ActivityValidating passes only
 * when a session is named.
 */
using BelveNex.Plugins;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using System.Windows.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
	[ActivityPresentation(Presents = typeof(Amazon.Activities.DynamoDB.EndSessionActivity), AutowireBinder = true)]
	public partial class EndSessionEditor : Plugins.UI.WPF.ActivityPropertyPane
	{
		public EndSessionEditor()
		{
			InitializeComponent();

			// The ActivityChanging handler needs Binder, which stays null until the
			// ActivityChanged handler has assigned it.
			ActivityChanged += new ActivityChangedEventHandler(EndSessionEditor_ActivityChanged);
			ActivityChanging += new ActivityChangingEventHandler(EndSessionEditor_ActivityChanging);
			ActivityValidating += new ActivityValidateEventHandler(EndSessionEditor_ActivityValidating);
		}

		public EndSessionBinder Binder
		{
			get { return (EndSessionBinder)base.DataContext; }
			set { base.DataContext = value; }
		}

		private void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			args.IsValid = false;

			// Reads the combo box's Text, so a session name typed in passes just as a selected one
			// does.
			if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorSimpleDBMissingSessionName))
				return;

			args.IsValid = true;
		}

		private void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			// Nothing is copied by hand here because this pane has no password fields.
			Binder.Save(args.Parameters, this);
		}

		private void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			// A binder of the wrong type becomes null here and is stored silently, so the next
			// Save call on it throws.
			Binder = args.Binder as EndSessionBinder;
			// This opens the expander each time an activity is loaded.
			credentialExpander.IsExpanded = true;
		}
	}
}
