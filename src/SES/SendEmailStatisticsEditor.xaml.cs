/*
 * Edits one step that gets email sending statistics into a result dataset. The step's binder is
 * held as the DataContext. Loading a step stores its binder, loads the session control and opens
 * the email section. Validation needs a valid session and a non-empty dataset name, and stops at
 * the first failure. Saving stores the session settings and then lets the binder write
 * args.Parameters.
 */
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Plugins.Amazon.Binders.SES;
using BelveNex.Plugins.Amazon.UI.Controls;
using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.SES
{
    [ActivityPresentation(Presents = typeof(SendEmailStatisticsActivity), AutowireBinder = true)]
    public partial class SendEmailStatisticsEditor
    {
        public SendEmailStatisticsEditor()
        {
            InitializeComponent();
            ActivityChanged += SendEmailStatisticsEditor_ActivityChanged;
            ActivityChanging += SendEmailStatisticsEditor_ActivityChanging;
            ActivityValidating += SendEmailStatisticsEditor_ActivityValidating;
        }

        void SendEmailStatisticsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Every early return below leaves the step invalid; only passing both checks sets
            // true.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
              
            // An empty result dataset name fails here, even when the session check has already
            // passed.
            if (!Validate(txtResultDataset, !string.IsNullOrEmpty(txtResultDataset.Text), R.ErrorSESMissingResultDataset))
                return;

            args.IsValid = true;
        }

        void SendEmailStatisticsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session control values are saved before the binder writes the step's parameters.
            sessionCtrl.Save();
            
            Binder.Save(args.Parameters, this);
        }

        void SendEmailStatisticsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder becomes the DataContext through the Binder setter.
            Binder = args.Binder as SendEmailStatisticsBinder;
            
            sessionCtrl.Load();

            emailExpander.IsExpanded = true;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the ActivityPropertyPane's DataContext
        /// </summary>
        public SendEmailStatisticsBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another type throws InvalidCastException,
                // while null stays null.
                return (SendEmailStatisticsBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

    }
}
