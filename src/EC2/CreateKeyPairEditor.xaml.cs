/*
 * Presents the create-key-pair activity as a WPF property pane bound to a CreateKeyBinder held in
 * DataContext. Loading sets the binder, loads the session control and opens the key pair section.
 * Validation requires the session control plus a non-empty key pair name and key pair file. Saving
 * stores the session control, then hands the activity parameters and this pane to the binder.
 */
using System;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.EC2.CreateKeyPairActivity), AutowireBinder = true)]
    public partial class CreateKeyPairEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public CreateKeyBinder Binder
        {
            get { return (CreateKeyBinder)DataContext; }
            set { DataContext = value; }
        }
        public CreateKeyPairEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(CreateKeyPairEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(CreateKeyPairEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(CreateKeyPairEditor_ActivityValidating);
        }

        private void CreateKeyPairEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Checks run in order: session, then name, then file. The first check Validate rejects
            // ends the handler with IsValid still false, so the fields after it are not checked.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))  return;
            // IsNullOrEmpty lets a name made only of spaces through, since " " is neither null nor
            // empty.
            if (!Validate(txtKeyPair, !String.IsNullOrEmpty(txtKeyPair.Text), R.ErrorEC2MisingKeyPairName))   return;
            if (!Validate(txtKeyPairFile, !String.IsNullOrEmpty(txtKeyPairFile.Text), R.ErrorEC2MissingKeyPairFile))  return;
            args.IsValid = true;
        }

        private void CreateKeyPairEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void CreateKeyPairEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast yields null for a binder of another type, and that null then becomes the
            // DataContext.
            Binder = (args.Binder as CreateKeyBinder);
          
            sessionCtrl.Load();
            keyPairExpander.IsExpanded = true;
        }
    }
}
