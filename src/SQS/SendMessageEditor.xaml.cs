/*
 * Serves the pane for a send-message activity. Selecting an activity makes its binder the
 * DataContext, reloads session settings and opens the queue section. The validation handler
 * requires valid session settings, a queue URL and message data, stopping at the first gap. On
 * change, the session control saves and the binder writes the pane's contents into the activity
 * parameters.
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
    /// Edits the properties of the <see cref="SendMessageActivity"/>.
    /// </summary>
    [ActivityPresentation(Presents = typeof(SendMessageActivity), AutowireBinder = true)]
    public partial class SendMessageEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SendMessageEditor"/> class. 
        /// </summary>
        public SendMessageEditor()
        {
            InitializeComponent();
            // The handlers are attached after InitializeComponent, so the controls they use
            // already exist.
            this.ActivityChanged += new ActivityChangedEventHandler(SendMessageEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(SendMessageEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(SendMessageEditor_ActivityValidating);
        }

        public SendMessageBinder Binder
        {
            // The cast throws for a DataContext of any other type and gives null when it is empty.
            get { return (SendMessageBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        void SendMessageEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Stays false unless the final line is reached.
            args.IsValid = false;

            // The session is validated first; the URL and message checks use IsNullOrEmpty, so
            // whitespace passes.
            if (!sessionCtrl.Validate(this)) return;

            //Validate Queue Url
            if (!Validate(txtQueueUrl, !String.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL)) return;

            //Validate Message Data
            if (!Validate(txtMessageData, !String.IsNullOrEmpty(txtMessageData.Text), R.ErrorSQSMissingMessageData)) return;

            args.IsValid = true;

        }

        void SendMessageEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Runs after the session control saves, so the binder writes into args.Parameters
            // last.
            Binder.Save(args.Parameters, this);
        }

        void SendMessageEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Any binder that is not a SendMessageBinder is stored as null.
            Binder = args.Binder as SendMessageBinder;
            sessionCtrl.Load();
            // Reopens the queue section for each newly loaded activity.
            queueExpander.IsExpanded = true;

        }
    }



}
