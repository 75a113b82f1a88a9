/*
 * Edits a delete-table activity. On load, the binder becomes the DataContext and the session
 * control is loaded. On change, the session control and then the binder save into the event's
 * parameters. Validation needs the session check and a table name.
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
    /// Interaction logic for DeleteTableEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteTableActivity), AutowireBinder = true)]
    public partial class DeleteTableEditor : ActivityPropertyPane
    {
        public DeleteTableEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += DeleteTableEditor_ActivityChanged;
            this.ActivityChanging += DeleteTableEditor_ActivityChanging;
            this.ActivityValidating += DeleteTableEditor_ActivityValidating;
        }

        public DeleteTableBinder Binder
        {
            get { return (DeleteTableBinder)DataContext; }
            set { DataContext = value; }
        }

        private void DeleteTableEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set before any check so a failed session validation or an empty name leaves the
            // activity invalid.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!this.Validate(txtName, !string.IsNullOrEmpty(txtName.Text), R.ErrorDynamoDBMissingTableName)) return;
            args.IsValid = true;
        }
        private void DeleteTableEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control is saved first, then the binder writes to args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void DeleteTableEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteTableBinder;
            sessionCtrl.Load();
            // Both sections are opened each time an activity is loaded, whatever state the user
            // left them in.
            tableExpander.IsExpanded = true;
            expConnection.IsExpanded = true;
        }
    }
}
