/*
 * Backs the WPF property pane that edits an add-permission activity for an SQS queue. Selecting an
 * activity installs its binder as DataContext, loads credentials and opens the queue section.
 * Leaving it saves credentials and then the binder into the event's parameters. Validation checks
 * credentials and then four required fields in turn. All three handlers share the binder through
 * the Binder property.
 */
namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    using BelveNex.Plugins.Amazon.Activities.SQS;
    using BelveNex.Plugins.Amazon.Binders.SQS;
    using BelveNex.Plugins.Amazon.UI.Controls;
    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;
    using BelveNex.Resources.Plugins.Amazon;
    using System;
    using System.Collections;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for AddPermissionEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(AddPermissionActivity), AutowireBinder = true)]
    public partial class AddPermissionEditor : ActivityPropertyPane
    {
        public AddPermissionEditor()
        {
            // Must run before LoadActionName, because it creates the named controls such as
            // cmbActionName.
            InitializeComponent();
            LoadActionName();

            ActivityChanged += (sender, args) =>
            {
                // The as cast leaves Binder null when the event carries a binder of another type.
                Binder = args.Binder as AddPermissionBinder;

                //Load Credentials
                sessionCtrl.Load();

                //Open the Queue Section
                queueExpander.IsExpanded = true;
            };

            ActivityChanging += (sender, args) =>
            {
                //Save Credentials
                sessionCtrl.Save();
                // Assumes ActivityChanged has already set a binder of this type.
                Binder.Save(args.Parameters, this);
            };

            ActivityValidating += (sender, args) =>
            {
                // Starts invalid so that every early return reports failure; the checks stop at
                // the first empty field, so a blank label means the action is never checked.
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

                //Validate the Action Name
                if (!Validate(cmbActionName, !string.IsNullOrEmpty(cmbActionName.Text), R.ErrorSQSMissingPermissionAction))
                    return;

                //Validate the Aws Account Id
                if (!Validate(txtAwsAccount, !string.IsNullOrEmpty(txtAwsAccount.Text), R.ErrorSQSMissingAWSAccountId))
                    return;

                // Reached only when all five checks pass; IsNullOrEmpty lets a value such as " "
                // through.
                args.IsValid = true;
            };


        }

        /// <summary>
        /// Loads the <see cref="AddPermissionEditor"/>  instance of <see cref="cmbActionName"/>.
        /// </summary>
        private void LoadActionName()
        {
            var actionList = new ArrayList();
            actionList.Add("*");
            actionList.Add("SendMessage");
            actionList.Add("ReceiveMessage");
            actionList.Add("DeleteMessage");
            actionList.Add("ChangeMessageVisibility");
            actionList.Add("GetQueueAttributes");
            // The list is fixed, with "*" ahead of the five named actions, and is set once per
            // editor.
            cmbActionName.ItemsSource = actionList;

        }

        /// <summary>
        /// Gets or sets the model bound to the view.
        /// </summary>
        /// <value>The model.</value>
        public AddPermissionBinder Binder
        {
            // The direct cast throws if DataContext holds another type, and gives null before any
            // binder is set.
            get { return (AddPermissionBinder)this.DataContext; }
            set { this.DataContext = value; }
        }


    }
}
