/*
 * Edits a StopInstanceActivity in a WPF property pane. The constructor wires three handlers.
 * ActivityChanged assigns the incoming binder to DataContext and loads sessionCtrl.
 * ActivityValidating accepts the pane only when sessionCtrl validates and txtInstanceId holds
 * text. ActivityChanging saves sessionCtrl and then has the binder write the pane into
 * args.Parameters.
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
	[ActivityPresentation(Presents = typeof(StopInstanceActivity), AutowireBinder = true)]
	public partial class StopInstanceEditor : ActivityPropertyPane
	{
		#region Constructor and Properties

		public StopInstanceEditor()
		{
            this.InitializeComponent();
            ActivityChanged += StopInstanceEditor_ActivityChanged;
            ActivityChanging += StopInstanceEditor_ActivityChanging;
            ActivityValidating += StopInstanceEditor_ActivityValidating;
        }

        /// <summary>
        /// DataContext doubles as the binder store; XAML bindings read from it, and a value of
        /// another type makes the getter's cast throw.
        /// </summary>
        public StopInstanceBinder Binder
		{
			get { return (StopInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        #endregion

        private void StopInstanceEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Failure is the default, so either early return reports invalid; a non-empty ID of
            // any content, spaces included, passes.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtInstanceId, !string.IsNullOrEmpty(txtInstanceId.Text),
          R.ErrorRDSMissingInstanceID))
                return;

            args.IsValid = true;
        }

        private void StopInstanceEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session values are saved before the binder writes the pane's fields into the
            // parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void StopInstanceEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast gives null for any other binder type, which clears DataContext.
            Binder = args.Binder as StopInstanceBinder;
            sessionCtrl.Load();
            instanceExpander.IsExpanded = true;
        }
    }
}
