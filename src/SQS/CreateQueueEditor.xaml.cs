/*
 * Backs the property pane for a queue-creation activity. When an activity is selected the pane
 * stores its binder as DataContext and loads the session settings. Before the edit is accepted, it
 * checks that a queue name and a BelveNex variable were entered. On a change, it saves the session
 * and has the binder write the pane's values into the activity parameters. The XAML bindings and
 * all three handlers share the one binder held in DataContext.
 */
using System;
using System.Diagnostics.Contracts;
using BelveNex.Plugins.Amazon.Activities.SQS;
using BelveNex.Plugins.Amazon.Binders.SQS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using System.Windows.Controls;
using System.CodeDom.Compiler;
using BelveNex.Plugins.Amazon.UI.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    /// <summary>
    /// Edits the properties of the <see cref="CreateQueueActivity"/>.
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateQueueActivity), AutowireBinder = true)]
    public partial class CreateQueueEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateQueueEditor"/> class. 
        /// </summary>
        public CreateQueueEditor()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent, so the named controls they use
            // already exist when any of them runs.
            this.ActivityChanged += new ActivityChangedEventHandler(CreateQueueEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(CreateQueueEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(CreateQueueEditor_ActivityValidating);
        }

        public CreateQueueBinder Binder
        {
            // The cast throws if DataContext holds another type, and yields null when nothing is
            // set.
            get { return (CreateQueueBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        void CreateQueueEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so that every early return below reports failure.
            args.IsValid = false;

            // Session checks run first. The field checks stop at the first failure, and
            // IsNullOrEmpty lets a value made only of spaces pass.
            if (!sessionCtrl.Validate(this)) return;


            //Validate Queue Name
            if (!Validate(txtQueueName, !String.IsNullOrEmpty(txtQueueName.Text), R.ErrorSQSMissingQueueName)) return;

            //Validate Belvenex Variable
            if (!Validate(cmbQueueVariable, !String.IsNullOrEmpty(cmbQueueVariable.Text), R.ErrorSQSMissingBelvenexVariable)) return;

            args.IsValid = true;

        }

        void CreateQueueEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control saves first, then the binder copies the pane's values into
            // args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void CreateQueueEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast gives null for any other binder type, which clears DataContext.
            Binder = args.Binder as CreateQueueBinder;
            sessionCtrl.Load();
            queueExpander.IsExpanded = true;
        }
    }

}
