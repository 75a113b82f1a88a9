/*
 * Edits a modify-instance activity. The constructor fills the instance-class combo box with a
 * fixed list before attaching handlers; loading an activity sets its binder as DataContext and
 * copies the master password into the password box, validation requires a valid session and an
 * instance identifier, and changing copies the password back before the binder saves the activity
 * parameters.
 */
using System;
using System.Windows;
using System.Collections;
using AM = BelveNex.Plugins;

using Binders = BelveNex.Plugins.Amazon.Binders.RDS;

using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
	/// <summary>
	/// Interaction logic for ModifyInstanceEditor.xaml
	/// </summary>
	[AM.UI.ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.ModifyInstanceActivity), AutowireBinder = true)]
	public partial class ModifyInstanceEditor : AM.UI.WPF.ActivityPropertyPane
    {
		/// <summary>
		/// Initializes a new instance of the ModifyInstanceEditor class.
		/// </summary>
		public ModifyInstanceEditor()
		{
			InitializeComponent();
            // Runs once per pane, so the combo box holds its items before any ActivityChanged
            // event arrives.
            LoadInstaceType();

			this.ActivityChanged += new AM.UI.ActivityChangedEventHandler(ModifyInstanceEditor_ActivityChanged);
            this.ActivityChanging += new AM.UI.ActivityChangingEventHandler(ModifyInstanceEditor_ActivityChanging);
            this.ActivityValidating += new AM.UI.ActivityValidateEventHandler(ModifyInstanceEditor_ActivityValidating);
		}

        private void LoadInstaceType()
        {
            // Five fixed instance class names, in this order, form the combo box items.
            var dbInstanceClasses = new ArrayList
                                        {
                                            "db.m1.small",
                                            "db.m1.large",
                                            "db.m1.xlarge",
                                            "db.m2.xlarge",
                                            "db.m2.2xlarge"

                                        };
            cmbModifyDBInstanceClass.ItemsSource = dbInstanceClasses;
        }

		/// <summary>
		/// Gets or sets the binder for the activity parameters.
		/// </summary>
		public Binders.ModifyInstanceBinder Binder
		{
			get { return (Binders.ModifyInstanceBinder)DataContext; }
			set { DataContext = value; }
		}

        private void ModifyInstanceEditor_ActivityValidating(object sender, AM.UI.ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtModifyInstanceIdentifier, !String.IsNullOrEmpty(txtModifyInstanceIdentifier.Text),
                R.ErrorRDSMissingInstanceID))
                return;

            args.IsValid = true;
        }

        private void ModifyInstanceEditor_ActivityChanging(object sender, AM.UI.ActivityChangingEventArgs args)
        {            
            sessionCtrl.Save();
            // PasswordBox.Password is not a WPF dependency property and cannot be data-bound, so
            // the password is copied into the binder by hand before Save writes the parameters.
            Binder.MasterPassword = txtMasterUserPassword.Password;
            Binder.Save(args.Parameters,this);
        }

        private void ModifyInstanceEditor_ActivityChanged(object sender, AM.UI.ActivityChangedEventArgs args)
        {
            Binder = args.Binder as Binders.ModifyInstanceBinder;
            // The password is copied from the newly set binder, the reverse of the copy made in
            // ActivityChanging.
            txtMasterUserPassword.Password = Binder.MasterPassword;

            sessionCtrl.Load();
            this.instanceExpander.IsExpanded = true;
        }

    }
}
