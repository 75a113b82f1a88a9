/*
 * Presents the list-key-pairs activity as a WPF property pane whose DataContext is a
 * ListKeyPairsBinder. Handlers for load, validate and save are wired once in the constructor.
 * Validation asks the session control first, then requires text in the key pair dataset box.
 * Saving writes the session control, then passes the activity parameters and this pane to the
 * binder.
 */
using System;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.EC2.ListKeyPairsActivity), AutowireBinder = true)]
    public partial class ListKeyPairsEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public ListKeyPairsBinder Binder
        {
            get { return (ListKeyPairsBinder)DataContext; }
            set { DataContext = value; }
        }
        public ListKeyPairsEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(ListKeyPairsEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(ListKeyPairsEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(ListKeyPairsEditor_ActivityValidating);
        }

        private void ListKeyPairsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid stays false unless both the session check and the dataset check let control
            // reach the end.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))  return;
            if (!Validate(txtKeyPairDataset, !String.IsNullOrEmpty(txtKeyPairDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;
            args.IsValid = true;
        }

        private void ListKeyPairsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void ListKeyPairsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // If args.Binder is not a ListKeyPairsBinder, the as cast stores null as the
            // DataContext.
            Binder = (args.Binder as ListKeyPairsBinder);
            sessionCtrl.Load();
            keyPairExpander.IsExpanded = true;
        }
    }
}
