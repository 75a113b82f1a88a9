/*
 * Edits a RebootInstanceActivity in a WPF property pane. The constructor subscribes three
 * handlers. ActivityChanged sets the incoming binder as DataContext and loads sessionCtrl.
 * ActivityValidating passes only when sessionCtrl validates and txtInstanceId is non-empty.
 * ActivityChanging saves sessionCtrl and then lets the binder store the form in args.Parameters.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Resources.Plugins.Amazon;


namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
	[ActivityPresentation(Presents = typeof(RebootInstanceActivity), AutowireBinder = true)]
	public partial class RebootInstanceEditor : ActivityPropertyPane
	{
		#region Constructor and Properties

		public RebootInstanceEditor()
		{
			this.InitializeComponent();
            ActivityChanged += RebootInstanceEditor_ActivityChanged;
            ActivityChanging += RebootInstanceEditor_ActivityChanging;
            ActivityValidating += RebootInstanceEditor_ActivityValidating;
		}

		/// <summary>
		/// The binder lives in DataContext so XAML bindings resolve against it; a DataContext of
		/// another type makes the getter throw.
		/// </summary>
		public RebootInstanceBinder Binder
		{
			get { return (RebootInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        #endregion

        private void RebootInstanceEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid, so a failed sessionCtrl check or an empty instance ID ends with
            // false; text made only of spaces counts as filled.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtInstanceId, !string.IsNullOrEmpty(txtInstanceId.Text),
          R.ErrorRDSMissingInstanceID))
                return;

            args.IsValid = true;
        }

        private void RebootInstanceEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session is saved before the binder writes the pane into args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void RebootInstanceEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type becomes null through the as-cast, leaving DataContext null.
            Binder = args.Binder as RebootInstanceBinder;
            sessionCtrl.Load();
            instanceExpander.IsExpanded = true;
        }
    }
}
