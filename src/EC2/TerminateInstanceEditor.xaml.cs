/*
 * Edits a TerminateInstanceActivity in a WPF property pane. Three handlers are wired in the
 * constructor. On ActivityChanged the incoming binder becomes the DataContext and sessionCtrl
 * loads. On ActivityValidating the pane is valid only if sessionCtrl validates and the instance ID
 * text is non-empty. On ActivityChanging sessionCtrl saves, then the binder stores the form in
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
	[ActivityPresentation(Presents = typeof(TerminateInstanceActivity), AutowireBinder = true)]
	public partial class TerminateInstanceEditor : ActivityPropertyPane
	{ 
		#region Constructor and Properties

		public TerminateInstanceEditor()
		{
			this.InitializeComponent();
            ActivityChanged += TerminateInstanceEditor_ActivityChanged;
            ActivityChanging += TerminateInstanceEditor_ActivityChanging;
            ActivityValidating += TerminateInstanceEditor_ActivityValidating;
		}

		/// <summary>
		/// Backed by DataContext so XAML bindings resolve against the binder; the getter returns
		/// null when none is set and throws when DataContext holds another type.
		/// </summary>
		public TerminateInstanceBinder Binder
		{
			get { return (TerminateInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        #endregion

        private void TerminateInstanceEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Invalid until proven otherwise: sessionCtrl is checked first, then only the
            // emptiness of txtInstanceId.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtInstanceId, !string.IsNullOrEmpty(txtInstanceId.Text),
          R.ErrorRDSMissingInstanceID))
                return;

            args.IsValid = true;
        }

        private void TerminateInstanceEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The save order is sessionCtrl first, then the binder writing this pane into
            // args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void TerminateInstanceEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // args.Binder of any type other than TerminateInstanceBinder leaves Binder null after
            // the as-cast.
            Binder = args.Binder as TerminateInstanceBinder;
            sessionCtrl.Load();
            instanceExpander.IsExpanded = true;
        }
    }
}
