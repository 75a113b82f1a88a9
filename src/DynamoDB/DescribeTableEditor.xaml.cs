/*
 * Edits a describe-table activity, sharing the load, save and validate cycle of the other DynamoDB
 * editors. Besides the session check, it requires a table name and the name of a result dataset,
 * checked in that order.
 */
namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
    using BelveNex.Plugins;
    using BelveNex.Plugins.Amazon.Activities.DynamoDB;
    using BelveNex.Plugins.Amazon.Activities.SES;
    using BelveNex.Plugins.Amazon.Binders.DynamoDB;
    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;

    using R = BelveNex.Resources.Plugins.Amazon.R;

    /// <summary>
    /// Interaction logic for DescribeTableEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DescribeTableActivity), AutowireBinder = true)]
    public partial class DescribeTableEditor : ActivityPropertyPane
    {
        public DescribeTableEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += DescribeTableEditor_ActivityChanged;
            this.ActivityChanging += DescribeTableEditor_ActivityChanging;
            this.ActivityValidating += DescribeTableEditor_ActivityValidating;
        }

        public DescribeTableBinder Binder
        {
            get { return (DescribeTableBinder)DataContext; }
            set { DataContext = value; }
        }

        private void DescribeTableEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts false so that any early return reports invalid.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!this.Validate(txtName, !string.IsNullOrEmpty(txtName.Text), R.ErrorDynamoDBMissingTableName)) return;
            // The result dataset field is required too, its message taken from the shared resource
            // strings.
            if (!this.Validate(txtResultDataset, !string.IsNullOrEmpty(txtResultDataset.Text), R.ErrorSESMissingResultDataset)) return;
            
            args.IsValid = true;
        }
        private void DescribeTableEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session settings are stored first, then the binder writes its values into
            // args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void DescribeTableEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder passed with the event replaces the DataContext, rebinding the pane's
            // controls to it.
            Binder = args.Binder as DescribeTableBinder;
            sessionCtrl.Load();
            // Both expanders open on every load.
            tableExpander.IsExpanded = true;
            expConnection.IsExpanded = true;
        }
    }
}
