/*
 * Property pane for an end-session activity. Selecting an activity sets its binder as the
 * DataContext. Validation requires a non-empty session name in the combo box, and changing the
 * activity saves the bound values. It has no password fields, so nothing is copied by hand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI;
using BelveNex.Plugins.Amazon.Activities.SQS;
using BelveNex.Plugins.Amazon.Binders;

namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    /// <summary>
    /// Interaction logic for EndSessionEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(EndSessionActivity), AutowireBinder = true)]
    public partial class EndSessionEditor : ActivityPropertyPane
    {
        public EndSessionEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(EndSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(EndSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(EndSessionEditor_ActivityValidating);
        }

        #region Properties
        public EndSessionBinder Binder
        {
            get { return (EndSessionBinder)DataContext; }
            set { DataContext = value; }
        }
        #endregion

        #region Events


        private void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // Only the combo box's Text is checked. Any non-empty name passes, while null or an
            // empty string leaves IsValid false.
            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorSimpleDBMissingSessionName)) return;
            args.IsValid = true;
        }

        private void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Replacing the DataContext rebinds the pane's bound controls to the newly selected
            // activity's binder.
            Binder = args.Binder as EndSessionBinder;
            credentialExpander.IsExpanded = true;
        }
        #endregion
    }
}
