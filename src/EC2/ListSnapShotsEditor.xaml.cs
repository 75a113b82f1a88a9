/*
 * Backs the property pane for ListSnapShotsActivity, which holds a ListSnapShotsBinder in its
 * DataContext. Handlers wired in the constructor set the binder and load sessionCtrl when an
 * activity is shown. When it changes, they save sessionCtrl and then the binder into the event's
 * parameters. Validity is checked in a fixed order: sessionCtrl, then the dataset box, then the
 * owner box.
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
    /// Interaction logic for ListSnapShotsEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ListSnapShotsActivity), AutowireBinder = true)]
    public partial class ListSnapShotsEditor : ActivityPropertyPane
    {
        public ListSnapShotsEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(ListSnapShotsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListSnapShotsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListSnapShotsEditor_ActivityValidating);
        }

        #region IDataSourceBinder Members

        public ListSnapShotsBinder Binder
        {
            set
            {
                this.DataContext = value;
            }

            get
            {
                return (ListSnapShotsBinder)this.DataContext;
            }
        }

        void ListSnapShotsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Any failed check returns with this still false; for example, an empty
            // txtSnapshotDataset stops validation before txtSnapshotOwner is looked at.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!Validate(txtSnapshotDataset, !string.IsNullOrEmpty(txtSnapshotDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;

            if (!Validate(txtSnapshotOwner, !string.IsNullOrEmpty(txtSnapshotOwner.Text), R.ErrorEC2MissingSnapShotOwner)) return;

            args.IsValid = true;
        }


        void ListSnapShotsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void ListSnapShotsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast gives null for a binder of another type, and assigning it before
            // sessionCtrl.Load means the load runs with the new DataContext in place.
            Binder = args.Binder as ListSnapShotsBinder;
            this.sessionCtrl.Load();

            // Opens snapshotExpander each time an activity is shown.
            this.snapshotExpander.IsExpanded = true;
        }

        #endregion

    }
}
