using System.Windows;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.Amazon.Binders;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(Amazon.Activities.EC2.EndSessionActivity), AutowireBinder = true)]
    public partial class EndSessionEditor : ActivityPropertyPane
    {
        #region Constructors...

        public EndSessionEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(EndSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(EndSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(EndSessionEditor_ActivityValidating);
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Gets or sets the binder.
        /// </summary>
        /// <value>The binder.</value>
        public EndSessionBinder Binder
        {
            get
            {
                return (EndSessionBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Private Methods...

        /// <summary>
        /// Handles the ActivityValidating event of the EndSessionEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityValidateEventArgs"/> instance containing the event data.</param>
        void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that the early return leaves the step invalid.
            args.IsValid = false;
            // This editor has no session control. The session is named in cmbSession, and that
            // name is the only required field. It reuses the missing-session-name message from the
            // create step.
            if (Validate(this.cmbSession, !string.IsNullOrEmpty(this.cmbSession.Text), R.ErrorSimpleDBMissingSessionName) == false) return;
            args.IsValid = true;
        }

        /// <summary>
        /// Handles the ActivityChanging event of the EndSessionEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityChangingEventArgs"/> instance containing the event data.</param>
        void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // With no session control here, the binder alone writes the settings into
            // args.Parameters.
            this.Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Handles the ActivityChanged event of the EndSessionEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityChangedEventArgs"/> instance containing the event data.</param>
        void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // If args.Binder is not an EndSessionBinder, the `as` cast yields null. Binder then
            // stays null, and Save on change throws.
            this.Binder = args.Binder as EndSessionBinder;
            // Opens the section that holds the session selector.
            this.credentialExpander.IsExpanded = true;
        }

        #endregion
    }
}
