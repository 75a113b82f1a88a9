/*
 * Backs the WPF property pane for a get-queue-attributes activity on an SQS queue. Selecting an
 * activity installs its binder as DataContext, loads credentials and opens the queue section.
 * Leaving it saves credentials and then the binder into the event's parameters. Validation
 * requires credentials, a queue URL and a chosen variable, in that order.
 */
namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    using BelveNex.Plugins.Amazon.Activities.SQS;
    using BelveNex.Plugins.Amazon.Binders.SQS;
    using BelveNex.Plugins.Amazon.UI.Controls;
    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;
    using BelveNex.Resources.Plugins.Amazon;
    using System.Collections;
    using System.Windows;

    /// <summary>
    /// Interaction logic for GetQueueAttributesEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(GetQueueAttributesActivity), AutowireBinder = true)]
    public partial class GetQueueAttributesEditor : ActivityPropertyPane
    {
        public GetQueueAttributesEditor()
        {
            InitializeComponent();

            ActivityChanged += (sender, args) =>
            {
                // The as cast gives null for a binder of another type.
                Binder = args.Binder as GetQueueAttributeBinder;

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
                // Set false first so any early return reports failure; with an empty queue URL the
                // variable combo is never checked.
                args.IsValid = false;

                //Validate the credentials
                if (!sessionCtrl.Validate(this))
                    return;

                //Validate Queue Url
                if (!Validate(txtQueueUrl, !string.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL))
                    return;

                //Validate Belvenex Variable
                if (!Validate(cmbVarAttribute, !string.IsNullOrEmpty(cmbVarAttribute.Text), R.ErrorSQSMissingBelvenexVariable))
                    return;

                // Reached after all three checks; IsNullOrEmpty lets a value such as " " pass.
                args.IsValid = true;
            };

        }

        /// <summary>
        /// Gets or sets the model bound to the view.
        /// </summary>
        /// <value>The model.</value>
        public GetQueueAttributeBinder Binder
        {
            // The direct cast throws if DataContext holds another type.
            get { return (GetQueueAttributeBinder)this.DataContext; }
            set { this.DataContext = value; }
        }
    }
}
