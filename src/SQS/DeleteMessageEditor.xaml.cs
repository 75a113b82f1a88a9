/*
 * Drives the property pane for deleting one queue message. Selecting an activity puts its binder
 * into DataContext, loads the session control and expands the queue section. Validation requires
 * valid session settings, a queue URL and a receipt handle, checked in that order. Accepting a
 * change saves the session and then lets the binder fill the activity parameters from the pane.
 * All the handlers reach the data through the Binder property, which only wraps DataContext, so
 * they and the XAML bindings work on the same object.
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
    /// Edits the properties of the <see cref="DeleteMessageActivity"/>.
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteMessageActivity), AutowireBinder = true)]
    public partial class DeleteMessageEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteMessageEditor" /> class. 
        /// </summary>
        public DeleteMessageEditor()
        {
            InitializeComponent();
            // Three pane events are wired here, and the pane raises them; this class never calls
            // its handlers directly.
            this.ActivityChanged += new ActivityChangedEventHandler(DeleteMessageEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(DeleteMessageEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DeleteMessageEditor_ActivityValidating);
        }

        public DeleteMessageBinder Binder
        {
            // Throws InvalidCastException if DataContext holds a different type; returns null
            // while it is unset.
            get { return (DeleteMessageBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        void DeleteMessageEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Only a run that passes every check below reaches the line that sets this back to
            // true.
            args.IsValid = false;

            // A failed session check ends validation before the queue URL or receipt handle is
            // looked at.
            if (!sessionCtrl.Validate(this)) return;

            //Validate Queue Url
            if (!Validate(txtQueueUrl, !String.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL)) return;

            //Validate Receipt Handle
            if (!Validate(txtReceiptHandle, !String.IsNullOrEmpty(txtReceiptHandle.Text), R.ErrorSQSMissingReceiptHandle)) return;

            // Reached only when the session, the URL and the handle all passed.
            args.IsValid = true;

        }

        void DeleteMessageEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Binder.Save receives the pane itself as well as the parameter set it fills.
            Binder.Save(args.Parameters, this);
        }

        void DeleteMessageEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type becomes null here rather than throwing.
            Binder = args.Binder as DeleteMessageBinder;
            sessionCtrl.Load();
            queueExpander.IsExpanded = true;
        }
    }
}
