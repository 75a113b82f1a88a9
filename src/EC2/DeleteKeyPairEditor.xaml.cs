/*
 * Presents the delete-key-pair activity as a WPF property pane bound to a DeleteKeyPairBinder
 * through DataContext. ActivityChanged installs the binder, loads the session control and expands
 * the key pair section. ActivityValidating needs the session control to pass and a key pair name
 * to be present. ActivityChanging saves the session control before the binder saves the
 * parameters.
 */
using System;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.EC2.DeleteKeyPairActivity), AutowireBinder = true)]
    public partial class DeleteKeyPairEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public DeleteKeyPairBinder Binder
        {
            get { return (DeleteKeyPairBinder)DataContext; }
            set { DataContext = value; }
        }

        public DeleteKeyPairEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(DeleteKeyPairEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(DeleteKeyPairEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(DeleteKeyPairEditor_ActivityValidating);
        }
        #region Events

        void DeleteKeyPairEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaulting to false means any return before the last line rejects the activity.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))  return;
            // Only emptiness is tested, so a name such as " " passes here.
            if (!Validate(txtKeyPair, !String.IsNullOrEmpty(txtKeyPair.Text), R.ErrorEC2MisingKeyPairName)) return;
            args.IsValid = true;
        }

        private void DeleteKeyPairEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void DeleteKeyPairEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = (args.Binder as DeleteKeyPairBinder);
            sessionCtrl.Load();
            keyPairExpander.IsExpanded = true;
        }
        #endregion
    }
}
