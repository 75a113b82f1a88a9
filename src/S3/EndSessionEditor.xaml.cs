/*
 * Edits an end-session step that needs only a session name chosen in a combo box. With no password
 * fields or header grid, the binder reaches the controls solely through DataContext. The changing
 * handler therefore just saves it into the event parameters, and the changed handler just installs
 * it and opens the expander.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    /// <summary>
    /// Interaction logic for EndSessionEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(BelveNex.Plugins.Amazon.Activities.S3.EndSessionActivity), AutowireBinder = true)]
    public partial class EndSessionEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public EndSessionEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(EndSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(EndSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(EndSessionEditor_ActivityValidating);
        }

        public EndSessionBinder Binder
        {
            set { this.DataContext = value; }
            get { return (EndSessionBinder)this.DataContext; }
        }

        void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Preset to false so the early return leaves the step invalid when the combo box text
            // is empty.
            args.IsValid = false;
            if (base.Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorSimpleDBMissingSessionName) == false) return;
            args.IsValid = true;
        }

        void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Replacing DataContext here is what points the pane's bindings at the newly selected
            // step's values.
            Binder = args.Binder as EndSessionBinder;                    
            this.credentialExpander.IsExpanded = true;
        }
    }
}
