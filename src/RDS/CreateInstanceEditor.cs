using System.Collections;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.RDS;
using BelveNex.Plugins.Amazon.Binders.RDS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Represents a set of user controls that handle the editing of a <see cref="CreateInstanceActivity"/>.
	/// This class = the particular UI boxes and screens that come up when you drag and drop this action to the designer. 
	/// </summary>
	[ActivityPresentation(Presents = typeof(CreateInstanceActivity), AutowireBinder = true)]
	public partial class CreateInstanceEditor : ActivityPropertyPane
	{
		/// <summary>
		/// Initilizes a new instance of the <see cref="CreateInstanceEditor"/> class.
		/// </summary>
		public CreateInstanceEditor()
		{
			this.InitializeComponent();
			// Both lists are filled before any binder is assigned, so each combo box already holds
			// items and a selected first entry when bound values arrive.
			LoadZones();
			LoadInstaceType();
			this.ActivityChanged += this.CreateInstanceEditor_ActivityChanged;
			this.ActivityChanging += this.CreateInstanceEditor_ActivityChanging;
			this.ActivityValidating += this.CreateInstanceEditor_ActivityValidating;
		}

		private void LoadZones()
		{
			ArrayList DBZonelist = new ArrayList();
			DBZonelist.Add("No Preference");
			DBZonelist.Add("us-east-1a");
			DBZonelist.Add("us-east-1b");
			DBZonelist.Add("us-east-1c");
			DBZonelist.Add("us-east-1d");

			this.cmbDBZone.ItemsSource = DBZonelist;
			// Preselects "No Preference" so a new activity has a zone without the user choosing
			// one.
			this.cmbDBZone.SelectedIndex = 0;
		}

		private void LoadInstaceType()
		{
			ArrayList dbInstanceClasses = new ArrayList();
			dbInstanceClasses.Add("db.m1.small");
			dbInstanceClasses.Add("db.m1.large");
			dbInstanceClasses.Add("db.m1.xlarge");
			dbInstanceClasses.Add("db.m2.xlarge");
			dbInstanceClasses.Add("db.m2.2xlarge");

			this.cmbDBInstanceClass.ItemsSource = dbInstanceClasses;
			this.cmbDBInstanceClass.SelectedIndex = 0;
		}

		/// <summary>
		/// Gets or sets a reference to the binder that contains the data.
		/// </summary>
		public CreateInstanceBinder Binder
		{
			get { return (CreateInstanceBinder) DataContext; }
			set { DataContext = value; }
		}

		private void CreateInstanceEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid; each check below returns on the first empty field, so only the first
			// missing value in this order is reported.
			args.IsValid = false;

			// if session control is invalid => Expend and do not continue
			if (!this.sessionCtrl.Validate(this))
				return;

			// validate DBInstance
			if (!this.Validate(this.txtCreateInstanceIdentifier, !string.IsNullOrEmpty(this.txtCreateInstanceIdentifier.Text), R.ErrorRDSMissingInstanceID))
				return;

			// validate DBInstanceClass
			if (!this.Validate(this.cmbDBInstanceClass, !string.IsNullOrEmpty(this.cmbDBInstanceClass.Text), R.ErrorRDSMissingInstanceType))
				return;

			// validate DBZone
			if (!this.Validate(this.cmbDBZone, !string.IsNullOrEmpty(this.cmbDBZone.Text), R.ErrorRDSMissingAvailabilityZone))
				return;

			// validate MasterUserName
			if (!this.Validate(this.txtMasterUsername, !string.IsNullOrEmpty(this.txtMasterUsername.Text), R.ErrorRDSMissingMasterUserName))
				return;

			// validate MasterUserPassword
			if (!this.Validate(this.txtMasterUserPassword, !string.IsNullOrEmpty(this.txtMasterUserPassword.Password), R.ErrorRDSMissingMasterPassword))
				return;

			// validate Port
			if (!this.Validate(this.txtPort, !string.IsNullOrEmpty(this.txtPort.Text), R.ErrorRDSMissingPort))
				return;

			// validate AllocatedStorage
			if (!this.Validate(this.txtAllocatedStorage, !string.IsNullOrEmpty(this.txtAllocatedStorage.Text), R.ErrorRDSMissingDatabaseSize))
				return;

			args.IsValid = true;
		}

		private void CreateInstanceEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			// Session settings are saved along with the instance values on every change.
			this.sessionCtrl.Save();
			// PasswordBox.Password cannot be data-bound, so it is copied into the binder by hand
			// and must be set before Save writes the parameters.
			this.Binder.MasterPassword = this.txtMasterUserPassword.Password;
			this.Binder.Save(args.Parameters, this);
		}

		private void CreateInstanceEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			this.Binder = args.Binder as CreateInstanceBinder;
			// Reads from the binder assigned just above, so these two lines keep this order; the
			// password is loaded by hand for the same reason it is saved by hand.
			this.txtMasterUserPassword.Password = this.Binder.MasterPassword;
			this.sessionCtrl.Load();
			this.instanceExpander.IsExpanded = true;
		}
	}
}
