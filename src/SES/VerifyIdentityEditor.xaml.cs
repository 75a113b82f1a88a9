/*
 * Edits one step that verifies an email identity. The step's binder is held as the DataContext.
 * Loading stores the binder, loads the session control and opens the email section. Saving stores
 * the session settings, then has the binder write args.Parameters. Validation checks the session
 * and the identity text, and then, for domain identities only, the result variable.
 */
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Plugins.Amazon.Actions;
using BelveNex.Plugins.Amazon.Binders.SES;
using BelveNex.Plugins.Amazon.Data;
using BelveNex.Plugins.Amazon.UI.Controls;
using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.UI.WPF;

namespace BelveNex.Plugins.Amazon.UI.Activities.SES
{
    [ActivityPresentation(Presents = typeof(VerifyIdentityActivity))]
    public partial class VerifyIdentityEditor
    {
        public VerifyIdentityEditor()
        {
            InitializeComponent();
            ActivityChanged += VerifyIdentityEditor_ActivityChanged;
            ActivityChanging += VerifyIdentityEditor_ActivityChanging;
            ActivityValidating += VerifyIdentityEditor_ActivityValidating;
        }

        void VerifyIdentityEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Any failed check returns with the step still invalid.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtIdentity, !string.IsNullOrEmpty(txtIdentity.Text), R.ErrorSESMissingIdentity))
                return;

            // The identity type is read from the binder, not from a control. For a Domain identity
            // an empty result variable fails, while any other type passes without one.
            if (Binder.IdentityType == IdentityType.Domain)
            {
                if (!Validate(cmbResultVariable, !string.IsNullOrEmpty(cmbResultVariable.Text), R.ErrorSESMissingResultVariable))
                    return;
            }


            args.IsValid = true;
        }

        void VerifyIdentityEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session settings are saved first, and then the binder writes args.Parameters.
            sessionCtrl.Save();

            Binder.Save(args.Parameters, this);
        }

        void VerifyIdentityEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder becomes the DataContext, and that is where validation reads IdentityType
            // from.
            Binder = args.Binder as VerifyIdentityBinder;

            sessionCtrl.Load();

            emailExpander.IsExpanded = true;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the ActivityPropertyPane's DataContext
        /// </summary>
        public VerifyIdentityBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another type throws InvalidCastException.
                return (VerifyIdentityBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

    }
}
