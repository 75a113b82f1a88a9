/*
 * Edits a StartInstanceActivity in a WPF property pane. Three handlers are subscribed. Loading an
 * activity sets its binder as DataContext and reloads sessionCtrl. Validation needs sessionCtrl to
 * pass and a non-empty instance ID. Changing saves sessionCtrl and then the binder's copy of the
 * form into the activity parameters.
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
	[ActivityPresentation(Presents = typeof(StartInstanceActivity), AutowireBinder = true)]
	public partial class StartInstanceEditor : ActivityPropertyPane
	{
		#region Constructor and Properties

		public StartInstanceEditor()
		{
            this.InitializeComponent();
            ActivityChanged += StartInstanceEditor_ActivityChanged;
            ActivityChanging += StartInstanceEditor_ActivityChanging;
            ActivityValidating += StartInstanceEditor_ActivityValidating;
        }

        /// <summary>
        /// Reads and writes DataContext, so setting Binder rebinds every XAML binding; the getter's
        /// cast throws if DataContext holds another type.
        /// </summary>
        public StartInstanceBinder Binder
		{
			get { return (StartInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        #endregion

        private void StartInstanceEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Stays false unless both checks pass; the sessionCtrl check runs first and stops the
            // instance ID check when it fails.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            if (!Validate(txtInstanceId, !string.IsNullOrEmpty(txtInstanceId.Text),
          R.ErrorRDSMissingInstanceID))
                return;

            args.IsValid = true;
        }

        private void StartInstanceEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // sessionCtrl saves its state, then Binder.Save receives the parameter collection and
            // this pane.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void StartInstanceEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Binder is null after this when args.Binder is not a StartInstanceBinder.
            Binder = args.Binder as StartInstanceBinder;
            sessionCtrl.Load();
            instanceExpander.IsExpanded = true;
        }
    }
}
