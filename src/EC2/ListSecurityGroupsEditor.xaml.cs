/*
 * Backs the property pane for ListSecurityGroupsActivity, which holds a ListSecurityGroupsBinder
 * in its DataContext. The constructor's three handlers load the binder and sessionCtrl when an
 * activity is shown. When it changes, they save both, sessionCtrl first, into the event's
 * parameters. Validation requires sessionCtrl to pass and txtSecurityDataset to be non-empty.
 */
using System.Windows;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    /// <summary>
    /// Interaction logic for ListSecurityGroupsEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ListSecurityGroupsActivity), AutowireBinder = true)]
    public partial class ListSecurityGroupsEditor : ActivityPropertyPane
    {
        public ListSecurityGroupsEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(ListSecurityGroupsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListSecurityGroupsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListSecurityGroupsEditor_ActivityValidating);
        }

        #region IDataSourceBinder Members

        public ListSecurityGroupsBinder Binder
        {
            set
            {
                this.DataContext = value;
            }

            get
            {
                return (ListSecurityGroupsBinder)this.DataContext;
            }
        }

        void ListSecurityGroupsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // False until both checks pass; a failed sessionCtrl.Validate returns before the
            // dataset box is checked.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;
            if (!Validate(txtSecurityDataset, !string.IsNullOrEmpty(txtSecurityDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;

            args.IsValid = true;
        }


        void ListSecurityGroupsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            // Depends on the DataContext already holding a ListSecurityGroupsBinder, which the
            // changed handler sets when an activity is shown.
            Binder.Save(args.Parameters, this);
        }

        void ListSecurityGroupsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ListSecurityGroupsBinder;
            this.sessionCtrl.Load();

            // Opens securityExpander whenever an activity is loaded into the pane.
            this.securityExpander.IsExpanded = true;
        }

        #endregion

    }
}
