/*
 * Edits an update-table activity. When an activity is loaded, its binder becomes the DataContext
 * and the session control reloads. When it is changing, the session control and then the binder
 * save into the event's parameters. Validation passes only with a valid session and a table name.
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
    /// Interaction logic for UpdateTableEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(UpdateTableActivity), AutowireBinder = true)]
    public partial class UpdateTableEditor : ActivityPropertyPane
    {
        public UpdateTableEditor()
        {
            // Creates the named controls that the three handlers below use.
            this.InitializeComponent();
            this.ActivityChanged += UpdateTableEditor_ActivityChanged;
            this.ActivityChanging += UpdateTableEditor_ActivityChanging;
            this.ActivityValidating += UpdateTableEditor_ActivityValidating;
        }

        public UpdateTableBinder Binder
        {
            get { return (UpdateTableBinder)DataContext; }
            set { DataContext = value; }
        }

        private void UpdateTableEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // False by default; set true only after the session and the table name both pass.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!this.Validate(txtName, !string.IsNullOrEmpty(txtName.Text), R.ErrorDynamoDBMissingTableName)) return;
            args.IsValid = true;
        }
        private void UpdateTableEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void UpdateTableEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Setting Binder assigns DataContext, so the XAML bindings now show this activity's
            // values.
            Binder = args.Binder as UpdateTableBinder;
            sessionCtrl.Load();
            tableExpander.IsExpanded = true;
            expConnection.IsExpanded = true;
        }
    }
}
