/*
 * Edits a reboot-instance activity: the binder given on activity load becomes the DataContext,
 * validation accepts the activity only when the session control validates and an instance
 * identifier is entered, and changing the activity saves the session control and then the binder's
 * values into the activity parameters.
 */
using System;
using System.Windows;
using AM = BelveNex.Plugins;

using Binders = BelveNex.Plugins.Amazon.Binders.RDS;

using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Interaction logic for RebootInstanceEditor.xaml
	/// </summary>
	[AM.UI.ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.RebootInstanceActivity), AutowireBinder = true)]
	public partial class RebootInstanceEditor : AM.UI.WPF.ActivityPropertyPane
    {
		/// <summary>
		/// Initializes a new instance of the RebootInstanceEditor class.
		/// </summary>
		public RebootInstanceEditor()
		{
			InitializeComponent();
			this.ActivityChanged += new AM.UI.ActivityChangedEventHandler(RebootInstanceEditor_ActivityChanged);
            this.ActivityChanging += new AM.UI.ActivityChangingEventHandler(RebootInstanceEditor_ActivityChanging);
            // All three handlers are attached after InitializeComponent, since each uses controls
            // it creates.
            this.ActivityValidating += new AM.UI.ActivityValidateEventHandler(RebootInstanceEditor_ActivityValidating);
		}
		
		/// <summary>
		/// Gets or sets the binder for the activity parameters.
		/// </summary>
		public Binders.RebootInstanceBinder Binder
		{
			// A direct cast: a DataContext of another type throws, while null yields null.
			get { return (Binders.RebootInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        private void RebootInstanceEditor_ActivityValidating(object sender, AM.UI.ActivityValidateEventArgs args)
        {
            // Starts false so either failed check below leaves the activity invalid.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            
            if (!Validate(txtInstanceIdentifier, !String.IsNullOrEmpty(txtInstanceIdentifier.Text),
                R.ErrorRDSMissingInstanceID))
                return;

            args.IsValid = true;
        }

        private void RebootInstanceEditor_ActivityChanging(object sender, AM.UI.ActivityChangingEventArgs args)
        {            
            sessionCtrl.Save();
            Binder.Save(args.Parameters,this);
        }

        private void RebootInstanceEditor_ActivityChanged(object sender, AM.UI.ActivityChangedEventArgs args)
        {
            // With the as-cast, a binder of another type leaves Binder and the DataContext null.
            Binder = args.Binder as Binders.RebootInstanceBinder;

            sessionCtrl.Load();
            this.instanceExpander.IsExpanded = true;
        }
    }
}
