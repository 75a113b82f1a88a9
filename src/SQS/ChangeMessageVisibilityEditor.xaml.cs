/*
 * Backs the WPF property pane for a change-message-visibility activity on an SQS queue. Selecting
 * an activity installs its binder as DataContext, loads credentials and opens the queue section.
 * Leaving it saves credentials and then the binder into the event's parameters. Validation checks
 * credentials, queue URL, receipt handle and visibility timeout in that order, and stops at the
 * first failure.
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
    /// Interaction logic for ChangeMessageVisibilityEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ChangeMessageVisibilityActivity), AutowireBinder = true)]
    public partial class ChangeMessageVisibilityEditor : ActivityPropertyPane
    {
        public ChangeMessageVisibilityEditor()
        {
            InitializeComponent();

            ActivityChanged += (sender, args) =>
            {
                // A binder of another type makes the as cast give null, which the Binder getter
                // then returns.
                this.Binder = args.Binder as ChangeMessageBinder;

                //Load Credentials
                sessionCtrl.Load();

                //Open the Queue Section
                queueExpander.IsExpanded = true;
            };

            ActivityChanging += (sender, args) =>
            {
                //Save Credentials
                sessionCtrl.Save();
                // Needs the binder set by ActivityChanged.
                Binder.Save(args.Parameters, this);
            };

            ActivityValidating += (sender, args) =>
            {
                // Starts invalid so any early return reports failure; an empty receipt handle
                // means the timeout is never checked.
                args.IsValid = false;

                //Validate the credentials
                if (!sessionCtrl.Validate(this))
                    return;

                //Validate Queue Url
                if (!Validate(txtQueueUrl, !string.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL))
                    return;

                //Validate Receipt Handle
                if (!Validate(txtReceiptHandle, !string.IsNullOrEmpty(txtReceiptHandle.Text), R.ErrorSQSMissingReceiptHandle))
                    return;

                //Validate Visibility Timeout
                if (!Validate(txtVisibilityTimeout, !string.IsNullOrEmpty(txtVisibilityTimeout.Text), R.ErrorSQSMissingVisibilityTimeout))
                    return;

                // Reached after all four checks; the timeout is tested only for emptiness here, so
                // text such as "abc" passes this step.
                args.IsValid = true;
            };
        }

        /// <summary>
        /// Gets or sets the model bound to the view.
        /// </summary>
        /// <value>The model.</value>
        public ChangeMessageBinder Binder
        {
            // Throws if DataContext holds another type.
            get { return (ChangeMessageBinder)this.DataContext; }
            set { this.DataContext = value; }
        }
    }
}
