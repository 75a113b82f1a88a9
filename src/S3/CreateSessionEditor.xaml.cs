/*
 * Edits a session step's credentials: access key, secret key, session name and proxy password.
 * Ordinary fields reach the binder through its role as DataContext. The two PasswordBox values are
 * copied by hand in both directions, because WPF's PasswordBox.Password cannot be data-bound.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Activities.S3;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    /// <summary>
    /// Interaction logic for CreateSessionEditor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(CreateSessionActivity), AutowireBinder = true)]
    public partial class CreateSessionEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public CreateSessionEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(CreateSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(CreateSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(CreateSessionEditor_ActivityValidating);
        }

        /// <summary>
        /// Setting this replaces the pane's DataContext, which repoints every binding at the new
        /// binder; the getter hard-casts it back.
        /// </summary>
        public CreateSessionBinder Binder
        {
            set { this.DataContext = value; }
            get { return (CreateSessionBinder)this.DataContext; }
        }

        void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {        
            // Fields are checked in order (access key, secret key, session name), and the first
            // empty one ends validation with IsValid still false.
            args.IsValid = false;
            if (base.Validate(txtAccessKeyID, !string.IsNullOrEmpty(txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey) == false) return;
            if (base.Validate(txtSecretKeyID, !string.IsNullOrEmpty(txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey) == false) return;
            if (base.Validate(txtSessionName, !string.IsNullOrEmpty(txtSessionName.Text), R.ErrorSimpleDBMissingSessionName) == false) return;
            args.IsValid = true;
        }

        void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Copied before Save so the persisted binder carries the secrets currently typed in
            // the password boxes.
            Binder.SecretKey = this.txtSecretKeyID.Password;
            Binder.ProxyPassword = this.txtProxyPassword.Password;
            this.Binder.Save(args.Parameters, this);
        }

        void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateSessionBinder;            
            // Refilled from the new binder because no binding writes the password boxes, so they
            // would otherwise keep the previous step's values.
            this.txtSecretKeyID.Password = Binder.SecretKey;        
            this.txtProxyPassword.Password = Binder.ProxyPassword;
            this.credentialExpander.IsExpanded = true;
        }
    }
}
