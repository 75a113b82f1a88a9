/*
 * Edits a create-table activity. Loading an activity binds its binder as DataContext and loads the
 * session control. Changing saves the session control and then has the binder write into the event
 * parameters. Validation needs the session check plus non-empty name and hash text boxes.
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
    /// Interaction logic for CreateTableEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateTableActivity), AutowireBinder = true)]
    public partial class CreateTableEditor : ActivityPropertyPane
    {
        public CreateTableEditor()
        {
            // Creates the named controls, such as sessionCtrl, txtName and txtHash, that the
            // handlers use.
            this.InitializeComponent();
            this.ActivityChanged += CreateTableEditor_ActivityChanged;
            this.ActivityChanging += CreateTableEditor_ActivityChanging;
            this.ActivityValidating += CreateTableEditor_ActivityValidating;
        }

        public CreateTableBinder Binder
        {
            get { return (CreateTableBinder)DataContext; }
            set { DataContext = value; }
        }

        private void CreateTableEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid. Checks run in order and the first failure returns, so the hash
            // is not checked while the name is empty.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!this.Validate(txtName, !string.IsNullOrEmpty(txtName.Text), R.ErrorDynamoDBMissingTableName)) return;
            if (!this.Validate(txtHash, !string.IsNullOrEmpty(txtHash.Text), R.ErrorDynamoDBMissingHash)) return;
            args.IsValid = true;
        }
        private void CreateTableEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session settings are saved before the binder writes into args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void CreateTableEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateTableBinder;
            sessionCtrl.Load();
            tableExpander.IsExpanded = true;
            expConnection.IsExpanded = true;
        }
    }
}
