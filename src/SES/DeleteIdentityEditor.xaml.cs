/*
 * Edits one step that deletes an email identity. The step's binder is kept as the DataContext.
 * ActivityChanged stores the binder and loads the session control, and ActivityValidating requires
 * a valid session and a non-empty identity. ActivityChanging saves the session control and then
 * has the binder write to args.Parameters.
 */
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Plugins.Amazon.Binders.SES;
using BelveNex.Plugins.Amazon.UI.Controls;
using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.UI.WPF;

namespace BelveNex.Plugins.Amazon.UI.Activities.SES
{
    [ActivityPresentation(Presents = typeof(DeleteIdentityActivity), AutowireBinder = true)]
    public partial class DeleteIdentityEditor
    {
        public DeleteIdentityEditor()
        {
            InitializeComponent();
            ActivityChanged += DeleteIdentityEditor_ActivityChanged;
            ActivityChanging += DeleteIdentityEditor_ActivityChanging;
            ActivityValidating += DeleteIdentityEditor_ActivityValidating;
        }

        void DeleteIdentityEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // The step stays invalid unless both checks below pass. Either failure returns at
            // once.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtIdentity, !string.IsNullOrEmpty(txtIdentity.Text), R.ErrorSESMissingIdentity))
                return;

            args.IsValid = true;
        }

        void DeleteIdentityEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session settings are stored first, and then the binder writes args.Parameters.
            sessionCtrl.Save();

            Binder.Save(args.Parameters, this);
        }

        void DeleteIdentityEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Assigning Binder replaces the DataContext, so the pane's bindings move to this
            // step's values.
            Binder = args.Binder as DeleteIdentityBinder;

            sessionCtrl.Load();

            emailExpander.IsExpanded = true;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the ActivityPropertyPane's DataContext
        /// </summary>
        public DeleteIdentityBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another type throws InvalidCastException.
                return (DeleteIdentityBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

    }
}
