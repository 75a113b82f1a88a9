/*
 * Handles the pane for a list-queues activity. Choosing an activity sets its binder as
 * DataContext, loads the session control and expands the queue section. Before acceptance, the
 * session must validate and the queue dataset box must not be empty. Changes are saved through the
 * session control first and then through the binder into the activity parameters.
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
    /// Edits the properties of the <see cref="ListQueuesActivity"/>.
    /// </summary>
    [ActivityPresentation(Presents = typeof(ListQueuesActivity), AutowireBinder = true)]
    public partial class ListQueuesEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListQueuesEditor"/> class. 
        /// </summary>
        public ListQueuesEditor()
        {
            InitializeComponent();
            // All three pane events are hooked here, once the controls from InitializeComponent
            // exist.
            this.ActivityChanged += new ActivityChangedEventHandler(ListQueuesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListQueuesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListQueuesEditor_ActivityValidating);
        }

        public ListQueueBinder Binder
        {
            // Reading casts DataContext, which throws for a foreign type and returns null when
            // nothing is bound.
            get { return (ListQueueBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        void ListQueuesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Marked invalid up front; each failed check returns and leaves it that way.
            args.IsValid = false;

            // The dataset field is only checked once the session settings pass, and IsNullOrEmpty
            // accepts text made of spaces.
            if (!sessionCtrl.Validate(this)) 
                return;
            
            //Validate Queue Dataset
            if (!Validate(txtQueueDataset, !String.IsNullOrEmpty(txtQueueDataset.Text), R.ErrorSimpleDBMissngDomainDataset)) return;

            // Only reached after both the session check and the dataset check succeed.
            args.IsValid = true;

        }

        void ListQueuesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Fills the activity's parameter set from the pane, after the session control has
            // stored its own values.
            Binder.Save(args.Parameters, this);
        }

        void ListQueuesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder that is not a ListQueueBinder becomes null here.
            Binder = args.Binder as ListQueueBinder;
            sessionCtrl.Load();
            // The queue section is opened each time an activity is loaded.
            queueExpander.IsExpanded = true;
        }
    }
}
