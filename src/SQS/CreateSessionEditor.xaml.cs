/*
 * Property pane for a create-session activity. When an activity is selected, its binder becomes
 * the DataContext. Before the step is accepted, validation checks the access key, the secret key
 * and the session name. When the activity changes, the values are written back through the binder.
 * The two password boxes are copied by hand in both directions because PasswordBox.Password is not
 * a bindable dependency property.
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
    /// Interaction logic for CreateSessionEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateSessionActivity), AutowireBinder = true)]
    public partial class CreateSessionEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Attaches each handler once per pane. ActivityChanged loads the pane, ActivityValidating
        /// checks it and ActivityChanging saves it.
        /// </summary>
        public CreateSessionEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(CreateSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(CreateSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(CreateSessionEditor_ActivityValidating);
        }

        #region Properties
        public CreateSessionBinder Binder
        {
            get { return (CreateSessionBinder)DataContext; }
            set { DataContext = value; }
        }
        #endregion

        #region Events


        private void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so any early return rejects the step. The first failing check
            // skips the rest; for example, an empty access key ID stops before the secret key is
            // looked at.
            args.IsValid = false;
            if (!Validate(txtAccessKeyID, !string.IsNullOrEmpty(txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey)) return;
            if (!Validate(txtSecretKeyID, !string.IsNullOrEmpty(txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey)) return;
            if (!Validate(txtSessionName, !string.IsNullOrEmpty(txtSessionName.Text), R.ErrorSimpleDBMissingSessionName)) return;
            args.IsValid = true;
        }

        private void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The passwords must reach the binder before Save runs, or the saved parameters would
            // keep the old secret key and proxy password.
            Binder.SecretKey = txtSecretKeyID.Password;
            Binder.ProxyPassword = txtProxyPassword.Password;
            Binder.Save(args.Parameters, this);
        }

        private void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateSessionBinder;
            // Passwords are pushed into the boxes only after the new binder is set, so they show
            // the selected activity's values.
            txtSecretKeyID.Password = Binder.SecretKey;
            txtProxyPassword.Password = Binder.ProxyPassword;
            credentialExpander.IsExpanded = true;
        }
        #endregion
    }
}
