using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.RDS;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Represents a set of user controls that handle the editing of a <see cref="EndSessionActivity"/>.
	/// This class = the particular UI boxes and screens that come up when you drag and drop this action to the designer. 
	/// </summary>
	[ActivityPresentation(Presents = typeof(EndSessionActivity), AutowireBinder = true)]
	public partial class EndSessionEditor
		: ActivityPropertyPane
	{
		/// <summary>
		/// Initilizes a new instance of the <see cref="EndSessionEditor"/> class.
		/// </summary>
		public EndSessionEditor()
		{
			this.InitializeComponent();

			this.ActivityChanged += this.EndSessionEditor_ActivityChanged;
			this.ActivityChanging += this.EndSessionEditor_ActivityChanging;
			this.ActivityValidating += this.EndSessionEditor_ActivityValidating;
		}

		/// <summary>
		/// Gets or sets a reference to the binder that contains the data.
		/// </summary>
		public EndSessionBinder Binder
		{
			get { return (EndSessionBinder) this.DataContext; }
			set { this.DataContext = value; }
		}

		private void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid so that any early return below leaves the activity rejected; only a
			// non-empty session name reaches the final assignment.
			args.IsValid = false;
			if (!this.Validate(this.cmbSession, !string.IsNullOrEmpty(this.cmbSession.Text),R.ErrorSimpleDBMissingSessionName))
				return;

			args.IsValid = true;
		}

		private void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			// Writes the pane's current values into the activity parameters while the activity is
			// changing, so edits made here are kept.
			this.Binder.Save(args.Parameters, this);
		}

		private void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			// Becomes the DataContext, so the pane's controls now show this binder's values.
			this.Binder = args.Binder as EndSessionBinder;

			this.credentialExpander.IsExpanded = true;
		}
	}
}
