/*
 * Backs the property pane for ListRunningInstancesActivity. When the host supplies an activity,
 * the pane adopts its binder as DataContext, loads the session control and expands the instance
 * section. Validation requires the session control to validate and txtInstanceDataset to hold
 * text. Before the activity changes, the session control is saved, and then the binder writes the
 * pane's values into the event's parameters.
 */
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Resources;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(ListRunningInstancesActivity), AutowireBinder = true)]
    public partial class ListRunningInstancesEditor : ActivityPropertyPane
    {
        public ListRunningInstancesEditor()
        {
            // The three handlers are subscribed only after this call, so the controls they use are
            // built by the time they fire.
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(ListRunningInstancesEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(ListRunningInstancesEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(ListRunningInstancesEditor_ActivityValidating);
        }
     
        public ListRunningInstancesBinder Binder
        {
            get
            {
                // Explicit cast: null stays null, while a DataContext of any other type throws
                // InvalidCastException.
                return (ListRunningInstancesBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region events

        private void ListRunningInstancesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starting from false makes every early return an invalid result; true is set only
            // once both checks pass.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this))
                return;
                        
            // Any non-empty text passes, including text that is only whitespace, since
            // IsNullOrEmpty is the sole test.
            if (!this.Validate(txtInstanceDataset, !string.IsNullOrEmpty(txtInstanceDataset.Text),
                              R.ErrorSimpleDBMissngDomainDataset))
                return;

            args.IsValid = true;
        }

        private void ListRunningInstancesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control's own Save is called before the binder's Save, in the same order
            // in each of these panes.
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void ListRunningInstancesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // If the host's binder is not a ListRunningInstancesBinder, the as cast makes
            // DataContext null.
            Binder = args.Binder as ListRunningInstancesBinder;

            this.sessionCtrl.Load();
            this.instanceExpander.IsExpanded = true;
            }
            
        #endregion events
    }
    }
