/*
 * Edits the settings of a LaunchInstanceActivity in a WPF property pane. The constructor fills the
 * image ID, instance type and availability zone combo boxes with fixed string lists, then
 * subscribes three handlers. ActivityChanged attaches the incoming binder as DataContext and loads
 * sessionCtrl. ActivityValidating passes only when sessionCtrl validates and six fields are
 * non-empty. ActivityChanging saves sessionCtrl and then has the binder write the form into the
 * activity parameters.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Resources.Plugins.Amazon;


namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
	[ActivityPresentation(Presents = typeof(LaunchInstanceActivity), AutowireBinder = true)]
	public partial class LaunchInstanceEditor : ActivityPropertyPane
	{
		#region Constructor and Properties

		public LaunchInstanceEditor()
		{
            // InitializeComponent must run first because it creates the named controls that the
            // three Load methods and the handlers use; those fields are null before it.
            this.InitializeComponent();
            LoadInstaceType();
            LoadZones();
            LoadImageIDs();
            ActivityChanged += LaunchInstanceEditor_ActivityChanged;
            ActivityChanging += LaunchInstanceEditor_ActivityChanging;
            ActivityValidating += LaunchInstanceEditor_ActivityValidating;
        }

        /// <summary>
        /// Each Load method builds a new ArrayList of ToString() values and sets it as one combo
        /// box's ItemsSource, so the order of the Add calls is the order shown in the drop-down;
        /// here that is six zone entries.
        /// </summary>
        private void LoadZones()
        {
            var availabilityZones = new ArrayList();
            availabilityZones.Add(R.ActivityEC2NoPreference.ToString());
            availabilityZones.Add(R.ActivityEC2Useast1a.ToString());
            availabilityZones.Add(R.ActivityEC2Useast1b.ToString());
            availabilityZones.Add(R.ActivityEC2Useast1c.ToString());
            availabilityZones.Add(R.ActivityEC2Useast1dP.ToString());
            availabilityZones.Add(R.ActivityEC2Useast1e.ToString());
            cmbAvailabilityZone.ItemsSource = availabilityZones;
        }

        /// <summary>
        /// Eight instance-type entries; the list is assigned once per editor instance and is not
        /// reassigned afterwards.
        /// </summary>
        private void LoadInstaceType()
        {
            ArrayList instanceTypes = new ArrayList();
            instanceTypes.Add(R.EnumLabelm1small.ToString());
            instanceTypes.Add(R.EnumLabelc1medium.ToString());
            instanceTypes.Add(R.EnumLabelm1large.ToString());
            instanceTypes.Add(R.EnumLabelm1xlarge.ToString());
            instanceTypes.Add(R.EnumLabelm2xlarge.ToString());
            instanceTypes.Add(R.EnumLabelm22xlarge.ToString());
            instanceTypes.Add(R.EnumLabelm24xlarge.ToString());
            instanceTypes.Add(R.EnumLabelc1xlarge.ToString());
            cmbInstanceType.ItemsSource = instanceTypes;
        }

        /// <summary>
        /// Nine image ID entries, held as plain strings from ToString() like the other two lists.
        /// </summary>
        private void LoadImageIDs()
        {
            var imageIDS = new ArrayList();
            imageIDS.Add(R.EnumLabelamib232d0db.ToString());
            imageIDS.Add(R.EnumLabelami22b0534b.ToString());
            imageIDS.Add(R.EnumLabelami2cb05345.ToString());
            imageIDS.Add(R.EnumLabelami84db39ed.ToString());
            imageIDS.Add(R.EnumLabelami86db39ef.ToString());
            imageIDS.Add(R.EnumLabelami69c32f00.ToString());
            imageIDS.Add(R.EnumLabelami45c22e2c.ToString());
            imageIDS.Add(R.EnumLabelamicdc22ea4.ToString());
            imageIDS.Add(R.EnumLabelami2bc32f42.ToString());
            cmbLaunchImageId.ItemsSource = imageIDS;
        }

        /// <summary>
        /// Kept in DataContext so the XAML bindings resolve against the binder; the getter's cast
        /// returns null for a null DataContext and throws if it holds any other type.
        /// </summary>
        public LaunchInstanceBinder Binder
		{
			get { return (LaunchInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        #endregion

        private void LaunchInstanceEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set to false up front so every early return below reports failure; IsValid becomes
            // true only after sessionCtrl and all six checks pass.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            // The checks run in this order and stop at the first failure, so one pass raises at
            // most one message. Each only tests for non-empty text, so a field of spaces or an
            // instance count of 0 passes.
            if (!Validate(cmbLaunchImageId, !string.IsNullOrEmpty(cmbLaunchImageId.Text),
          R.ErrorEC2MisingMachineImageID))
                return;

            if (!Validate(cmbInstanceType, !string.IsNullOrEmpty(cmbInstanceType.Text),
          R.ErrorRDSMissingInstanceType))
                return;

            if (!Validate(txtSecurityGroup, !string.IsNullOrEmpty(txtSecurityGroup.Text),
                 R.ErrorEC2MissingSecurityGroup))
                return;

            if (!Validate(txtKeyPairName, !string.IsNullOrEmpty(txtKeyPairName.Text),
                R.ErrorEC2MisingKeyPairName))
                return;

            if (!Validate(cmbAvailabilityZone, !string.IsNullOrEmpty(cmbAvailabilityZone.Text),
                R.ErrorRDSMissingAvailabilityZone))
                return;

            if (!Validate(txtNoOfInstaces, !string.IsNullOrEmpty(txtNoOfInstaces.Text),
                 R.ErrorEC2MissingNumberOfInstances))
                return;

            args.IsValid = true;
        }

        private void LaunchInstanceEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // sessionCtrl saves its values first, then the binder writes this pane's fields into
            // args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void LaunchInstanceEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast leaves Binder, and so DataContext, null when args.Binder is not a
            // LaunchInstanceBinder.
            Binder = args.Binder as LaunchInstanceBinder;
            sessionCtrl.Load();
            // instanceExpander is opened each time an activity is loaded into the pane.
            instanceExpander.IsExpanded = true;
        }
    }
}
