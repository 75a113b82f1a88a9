/*
 * Code-behind for the WPF editor of the SimpleDB CreateSessionActivity, using a
 * CreateSessionBinder as its DataContext. There is no session control here: this editor collects
 * the credentials itself. Because the secret key and proxy password sit in password boxes, Changed
 * copies them from the binder into the boxes, and Changing copies them back before the binder
 * saves.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using System.Reflection;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.Amazon.Activities.SimpleDB;
using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
    [ActivityPresentation(Presents = typeof(CreateSessionActivity), AutowireBinder = true)]
    public partial class CreateSessionEditor
    {
        public CreateSessionEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(this.CreateSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(this.CreateSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(this.CreateSessionEditor_ActivityValidating);
        }

        public CreateSessionBinder Binder
        {
            get { return (CreateSessionBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        private void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!base.Validate(txtAccessKeyID, !string.IsNullOrEmpty(txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey)) return;
            // Reads Password rather than Text because the secret key box is a PasswordBox; access
            // key, secret key and session name are required in that order.
            if (!base.Validate(txtSecretKeyID, !string.IsNullOrEmpty(txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey)) return;
            if (!base.Validate(txtSessionName, !string.IsNullOrEmpty(txtSessionName.Text), R.ErrorSimpleDBMissingSessionName)) return;
            args.IsValid = true;
        }

        private void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // WPF's PasswordBox.Password is not a dependency property and cannot be data-bound, so
            // both secrets are copied into the binder by hand before Save writes args.Parameters.
            Binder.SecretKey = txtSecretKeyID.Password;
            Binder.ProxyPassword = txtProxyPassword.Password;
            this.Binder.Save(args.Parameters, this);
        }

        private void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as CreateSessionBinder;
            // Fills the password boxes from the newly set binder; this needs a non-null binder
            // from the as cast above.
            txtSecretKeyID.Password = Binder.SecretKey;
            txtProxyPassword.Password = Binder.ProxyPassword;
            this.credentialExpander.IsExpanded = true;
        }
    }
}
