/*
 * Presents the allocate-address activity as a WPF property pane whose DataContext holds the typed
 * binder. The host raises ActivityChanged to load an activity, ActivityValidating to check it and
 * ActivityChanging to store it. Each handler deals with the session control first and then with
 * the result-variable combo box, the binder or the expander.
 */
using System;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.EC2.AllocateAddressActivity), AutowireBinder = true)]
    public partial class AllocateAddressEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Typed view of DataContext. The getter casts directly, so a DataContext of another type
        /// throws, while null reads back as null.
        /// </summary>
        public AllocateAddressBinder Binder
        {
            get { return (AllocateAddressBinder)DataContext; }
            set { DataContext = value; }
        }
        public AllocateAddressEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(AllocateAddressEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(AllocateAddressEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(AllocateAddressEditor_ActivityValidating);
        }

        private void AllocateAddressEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so every early return below leaves the activity rejected. Only
            // passing both checks reaches the final true.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))  return;
            if (!Validate(cmbResultVariable, !String.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorSQSMissingBelvenexVariable)) return;
            args.IsValid = true;
        }

        private void AllocateAddressEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void AllocateAddressEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = (args.Binder as AllocateAddressBinder);
            sessionCtrl.Load();
            elasticIPExpander.IsExpanded = true;
        }
    }
}
