/*
 * Supports the pane that edits a delete-queue activity. Activity selection stores the binder as
 * DataContext, loads session settings and opens the queue section. Validation demands valid
 * session settings and a non-empty queue URL. A change saves the session before the binder writes
 * the pane's values to the parameters.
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
    /// Edits the properties of the <see cref="DeleteQueueActivity"/>.
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteQueueActivity), AutowireBinder = true)]
    public partial class DeleteQueueEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteQueueEditor"/> class. 
        /// </summary>
        public DeleteQueueEditor()
        {
            InitializeComponent();
            // Subscriptions are made once per pane instance, after the XAML controls are created.
            this.ActivityChanged += new ActivityChangedEventHandler(DeleteQueueEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(DeleteQueueEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DeleteQueueEditor_ActivityValidating);
        }

        public DeleteQueueBinder Binder
        {
            // The getter casts directly, so a DataContext of another type throws, while an unset
            // one gives null.
            get { return (DeleteQueueBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        void DeleteQueueEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid so that the early returns need no extra assignment.
            args.IsValid = false;

            // Session settings are checked before the queue URL; a URL made only of spaces still
            // passes IsNullOrEmpty.
            if (!sessionCtrl.Validate(this)) return;

            //Validate Queue Url
            if (!Validate(txtQueueUrl, !String.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL)) return;

            args.IsValid = true;

        }

        void DeleteQueueEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The order matters for readers: the session control saves first, then Binder.Save
            // fills args.Parameters using this pane.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void DeleteQueueEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast turns a mismatched binder into null and clears DataContext.
            Binder = args.Binder as DeleteQueueBinder;
            sessionCtrl.Load();
            // Expands the queue section on every activity load, whatever state it was left in.
            queueExpander.IsExpanded = true;
        }
    }

}
