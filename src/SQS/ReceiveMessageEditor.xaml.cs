/*
 * Powers the pane for a receive-message activity. On activity selection it binds the activity's
 * binder through DataContext, loads session settings and expands the queue section. Validation
 * proceeds in order: session settings first, then a non-empty queue URL, then a non-empty dataset
 * name. Each step returns at its first failure, so later fields go unchecked. On change it saves
 * the session and then asks the binder to copy the pane's values into the activity parameters.
 */
using System;
using System.Diagnostics.Contracts;
using BelveNex.Plugins.Amazon.Activities.SQS;
using BelveNex.Plugins.Amazon.Binders.SQS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using System.CodeDom.Compiler;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.UI.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    /// <summary>
    /// Edits the properties of the <see cref="ReceiveMessageActivity"/>.
    /// </summary>
    [ActivityPresentation(Presents = typeof(ReceiveMessageActivity), AutowireBinder = true)]
    public partial class ReceiveMessageEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReceiveMessageEditor"/> class. 
        /// </summary>
        public ReceiveMessageEditor()
        {
            InitializeComponent();
            // The constructor only wires the events; loading waits until an activity is handed
            // over in ActivityChanged.
            this.ActivityChanged += new ActivityChangedEventHandler(ReceiveMessageEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ReceiveMessageEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ReceiveMessageEditor_ActivityValidating);
        }

        /// <summary>
        /// Gets or sets the binder.
        /// </summary>
        /// <value>The binder.</value>
        public ReceiveMessageBinder Binder
        {
            // A direct cast: throws when DataContext holds another type, null when none is set.
            get { return (ReceiveMessageBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        void ReceiveMessageEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts false, so returning early from any check below leaves the activity invalid.
            args.IsValid = false;

            // Session failures end validation before the queue URL and dataset boxes are
            // inspected.
            if (!sessionCtrl.Validate(this))
                return;

            //Validate Queue Url
            if (!Validate(txtQueueUrl, !String.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL)) return;

            //Validate Queue Dataset
            if (!Validate(txtQueueDataset, !string.IsNullOrEmpty(txtQueueDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;

            // Set only after the URL and dataset checks both pass; spaces alone count as a value
            // for each.
            args.IsValid = true;

        }

        void ReceiveMessageEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control saves before the binder reads the pane into args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void ReceiveMessageEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast stores null for any binder of a different type.
            Binder = args.Binder as ReceiveMessageBinder;
            sessionCtrl.Load();
            // Expands the queue section every time a new activity is shown.
            queueExpander.IsExpanded = true;

        }
    }
}
