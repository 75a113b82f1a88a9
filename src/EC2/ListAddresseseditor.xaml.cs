/*
 * Code-behind for the WPF editor of ListAddressesActivity, with a ListAddressBinder as the
 * DataContext. Changed installs the binder, loads the session control and opens the Elastic IP
 * expander. Validating needs a valid session and a non-empty dataset name. Changing saves the
 * session control and then the binder into the event's parameters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI;
using System.Reflection;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Plugins.Amazon.Activities.EC2;
using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(ListAddressesActivity), AutowireBinder = true)]
    public partial class ListAddressesEditor
    {
        public ListAddressesEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.ListAddressesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.ListAddressesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.ListAddressesEditor_ActivityValidating);
        }

        public ListAddressBinder Binder
        {
            get { return (ListAddressBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        private void ListAddressesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this)) return;
            // The dataset box is the only field this editor requires; validation stops here if it
            // is null or empty.
            if (!base.Validate(txtAddressDataset, !string.IsNullOrEmpty(txtAddressDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;
            args.IsValid = true;
        }

        private void ListAddressesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Binder comes from the Changed handler; if it is null, this call throws.
            Binder.Save(args.Parameters, this);
        }

        private void ListAddressesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as ListAddressBinder;
            this.sessionCtrl.Load();
            this.elasticIPExpander.IsExpanded = true;
        }
    }
}
