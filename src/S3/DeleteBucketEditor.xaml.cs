/*
 * Edits a delete-bucket step: a session choice, a bucket name and a grid of named headers. Loading
 * a step installs its binder and copies the binder's headers into the grid. Leaving a step copies
 * the grid and session state back and saves the binder into the event parameters. Validation
 * requires a session, a bucket name and a name on every header row.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    /// <summary>
    /// Interaction logic for DeleteBucketEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(BelveNex.Plugins.Amazon.Activities.S3.DeleteBucketActivity), AutowireBinder = true)]
    public partial class DeleteBucketEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public DeleteBucketEditor()
        {
            InitializeComponent();
            this.itemDataGrid.ParentPropertyPane = this;
            this.ActivityChanged += new ActivityChangedEventHandler(DeleteBucketEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(DeleteBucketEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DeleteBucketEditor_ActivityValidating);
        }

        /// <summary>
        /// Held in DataContext for the XAML bindings; a DataContext of another type makes the
        /// getter throw InvalidCastException.
        /// </summary>
        public DeleteBucketBinder Binder
        {
            set { this.DataContext = value; }
            get { return (DeleteBucketBinder)this.DataContext; }
        }

        void DeleteBucketEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Preset to false so each early return leaves the step invalid.
            args.IsValid = false;

            if (this.sessionCtrl.Validate(this) == false) return;
            if (base.Validate(txtBucketName, !string.IsNullOrEmpty(this.txtBucketName.Text), R.ErrorS3MissingBucketName) == false) return;
            if (this.itemDataGrid.NameValueList.Count >= 0)
            {
                foreach (Header item in this.itemDataGrid.NameValueList)
                {
                    // Header rows with a null or empty name go to ValidatePlain with a false
                    // condition, and a false result stops validation there.
                    if (string.IsNullOrEmpty(item.Name))
                    {
                        if (base.ValidatePlain(this.itemDataGrid, false, BelveNex.Resources.Plugins.Amazon.R.SpecifyHeaderName) == false) return;
                    }
                }
            }
            args.IsValid = true;
        }

        void DeleteBucketEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            // Emptied first so the saved list mirrors the grid exactly; without it, each save
            // would append the rows again.
            Binder.ItemAttribute.Clear();
            foreach (Header header in this.itemDataGrid.NameValueList)          
                Binder.ItemAttribute.Add(header);
            this.Binder.Save(args.Parameters, this);
        }

        void DeleteBucketEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Any binder that is not a DeleteBucketBinder becomes null here, and the ItemAttribute
            // read below would then throw.
            Binder = args.Binder as DeleteBucketBinder;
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
