/*
 * Property pane for a SimpleDB get-attributes activity. On selection it sets the binder as the
 * DataContext and loads the session control. Validation covers the session, the domain name, the
 * item name and an attribute dataset name. On change it saves the session control first and then
 * the binder.
 */
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI;
using BelveNex.Plugins.Amazon.Activities.SimpleDB;
using BelveNex.Plugins.Amazon.Binders.SimpleDB;

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
    /// <summary>
    /// Interaction logic for GetAttributesEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(GetAttributesActivity), AutowireBinder = true)]
    public partial class GetAttributesEditor : ActivityPropertyPane
    {
        public GetAttributesEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(GetAttributesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(GetAttributesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(GetAttributesEditor_ActivityValidating);
        }

        #region Properties
        public GetAttributesBinder Binder
        {
            get { return (GetAttributesBinder)DataContext; }
            set { DataContext = value; }
        }
        #endregion

        #region Events
        private void GetAttributesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid, and any failing check returns at once. With an empty domain
            // name, for example, the item name and dataset are never checked.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;
            if (!Validate(txtDataDomainName, !string.IsNullOrEmpty(txtDataDomainName.Text), R.ErrorSimpleDBMissngDomainName)) return;
            if (!Validate(txtDataItemName, !string.IsNullOrEmpty(txtDataItemName.Text), R.ErrorSimpleDBMissngItemName)) return;
            if (!Validate(txtAttributeDataset, !string.IsNullOrEmpty(txtAttributeDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;
            args.IsValid = true;
        }

        private void GetAttributesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control is saved before the binder, so its state is settled when
            // Binder.Save writes the activity's parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters,this);
        }

        private void GetAttributesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as GetAttributesBinder;
            // Load is called after the DataContext is replaced, mirroring Save being called before
            // Binder.Save on the way out.
            sessionCtrl.Load();
            dataExpander.IsExpanded = true;
        }
        #endregion
    }
}
