/*
 * Property pane for a SimpleDB get-domain-metadata activity, following the same load, validate and
 * save cycle as the other SimpleDB panes. The binder becomes the DataContext when an activity is
 * selected. The session control, the domain name and the dataset field must all pass before the
 * step is accepted. On change, the session control is saved ahead of the binder.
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
    /// Interaction logic for GetDomainMetaDataEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(GetDomainMetaDataActivity), AutowireBinder = true)]
    public partial class GetDomainMetaDataEditor : ActivityPropertyPane
    {
        public GetDomainMetaDataEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(GetDomainMetaDataEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(GetDomainMetaDataEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(GetDomainMetaDataEditor_ActivityValidating);
        }

        #region Properties
        public GetDomainMetadataBinder Binder
        {
            get { return (GetDomainMetadataBinder)DataContext; }
            set { DataContext = value; }
        }
        #endregion

        #region Events
        private void GetDomainMetaDataEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Every early return leaves IsValid false. A valid session and domain with an empty
            // dataset name, for example, fails only at the last check.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;
            if (!Validate(txtDomainName, !string.IsNullOrEmpty(txtDomainName.Text), R.ErrorSimpleDBMissngDomainName)) return;
            if (!Validate(txtDomainDataset, !string.IsNullOrEmpty(txtDomainDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;
            args.IsValid = true;
        }

        private void GetDomainMetaDataEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Binder.Save is handed both the activity's parameters and this pane, as in the other
            // editors.
            Binder.Save(args.Parameters, this);
        }

        private void GetDomainMetaDataEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as GetDomainMetadataBinder;
            sessionCtrl.Load();
            // Opening the domain expander on each load keeps the domain fields visible for the
            // newly selected activity.
            domainExpander.IsExpanded = true;

        }
        #endregion
    }
}
