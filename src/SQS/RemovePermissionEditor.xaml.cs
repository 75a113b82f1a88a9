/*
 * Backs the WPF property pane for a remove-permission activity on an SQS queue. Selecting an
 * activity installs its binder as DataContext, loads credentials and opens the queue section.
 * Leaving it saves credentials and then the binder into the event's parameters. Validation
 * requires credentials, a queue URL and a label, checked in that order.
 */
namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    using BelveNex.Plugins.Amazon.Activities.SQS;
    using BelveNex.Plugins.Amazon.Binders.SQS;
    using BelveNex.Plugins.Amazon.UI.Controls;
    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;
    using BelveNex.Resources.Plugins.Amazon;
    using System.Windows;

    /// <summary>
    /// Interaction logic for RemovePermissionEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(RemovePermissionActivity), AutowireBinder = true)]
    public partial class RemovePermissionEditor : ActivityPropertyPane
    {
        public RemovePermissionEditor()
        {
            InitializeComponent();

            ActivityChanged += (sender, args) =>
            {
                // The as cast yields null for a binder of another type.
                Binder = args.Binder as RemovePermissionBinder;

                //Load Credentials
                sessionCtrl.Load();

                //Open the Queue Section
                queueExpander.IsExpanded = true;
            };

            ActivityChanging += (sender, args) =>
            {
                //Save Credentials
                sessionCtrl.Save();
                // Assumes ActivityChanged has set the binder.
                Binder.Save(args.Parameters, this);
            };

            ActivityValidating += (sender, args) =>
            {
                // Starts invalid so every early return reports failure; an empty URL means the
                // label is never checked.
                args.IsValid = false;

                //Validate the credentials
                if (!sessionCtrl.Validate(this))
                    return;

                //Validate Queue Url
                if (!Validate(txtQueueUrl, !string.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL))
                    return;

                //Validate Queue Label
                if (!Validate(txtLabel, !string.IsNullOrEmpty(txtLabel.Text), R.ErrorSQSMissingLabel))
                    return;

                // Reached after all three checks; a label of " " passes IsNullOrEmpty.
                args.IsValid = true;
            };


        }

        /// <summary>
        /// Gets or sets the model bound to the view.
        /// </summary>
        /// <value>The model.</value>
        public RemovePermissionBinder Binder
        {
            // The direct cast throws if DataContext holds another type.
            get { return (RemovePermissionBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

    }
}
