/*
 * Edits a list-buckets step: a session choice, a dataset name and a grid of named headers. Loading
 * a step installs its binder and fills the grid from it. Leaving a step rebuilds the binder's
 * header list from the grid, stores session state and saves the binder into the event parameters.
 * Validation requires a session, a non-empty dataset field and a name on every header row.
 */
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    /// <summary>
    /// Interaction logic for ListBucketsEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(BelveNex.Plugins.Amazon.Activities.S3.ListBucketsActivity), AutowireBinder = true)]
    public partial class ListBucketsEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public ListBucketsEditor()
        {
            InitializeComponent();
            this.itemDataGrid.ParentPropertyPane = this;
            this.ActivityChanged += new ActivityChangedEventHandler(ListBucketsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListBucketsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListBucketsEditor_ActivityValidating);
        }

        /// <summary>
        /// Lives in DataContext; the getter's hard cast throws InvalidCastException for any other
        /// DataContext type.
        /// </summary>
        public ListBucketsBinder Binder
        {
            set { this.DataContext = value; }
            get { return (ListBucketsBinder)this.DataContext; }
        }

        void ListBucketsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Stays false unless every check below passes.
            args.IsValid = false;

            if (this.sessionCtrl.Validate(this) == false) return;
            // Unlike the bucket editors, the required field is the dataset text box, reported with
            // the missing-dataset message.
            if (base.Validate(txtBucketDataset, !string.IsNullOrEmpty(this.txtBucketDataset.Text), R.ErrorSimpleDBMissngDomainDataset) == false) return;
            if (this.itemDataGrid.NameValueList.Count >= 0)
            {
                foreach (Header item in this.itemDataGrid.NameValueList)
                {
                    // Any unnamed header row is passed to ValidatePlain with a false condition; a
                    // false result ends validation with IsValid still false.
                    if (string.IsNullOrEmpty(item.Name))
                    {
                        if (base.ValidatePlain(this.itemDataGrid, false, BelveNex.Resources.Plugins.Amazon.R.SpecifyHeaderName) == false) return;
                    }
                }
            }
            args.IsValid = true;
        }

        void ListBucketsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            // Cleared first so the binder ends up with exactly the grid's rows and no leftovers
            // from a previous save.
            Binder.ItemAttribute.Clear();
            foreach (Header header in this.itemDataGrid.NameValueList)          
                Binder.ItemAttribute.Add(header);
            this.Binder.Save(args.Parameters, this);
        }

        void ListBucketsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type becomes null through the as-cast, and the ItemAttribute
            // read below would then throw.
            Binder = args.Binder as ListBucketsBinder;
            this.sessionCtrl.Load();
            
            // Emptied first, so a step with no saved headers shows none of another step's rows.
            this.itemDataGrid.Reset();
            if (Binder.ItemAttribute.Count > 0)
            {
                foreach (Header header in Binder.ItemAttribute)
                    this.itemDataGrid.NameValueList.Add(header);
            }
            this.bucketExpander.IsExpanded = true;
        }
    }
}
