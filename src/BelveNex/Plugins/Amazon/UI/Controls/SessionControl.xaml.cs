using System.Windows;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.Amazon.Actions;
using BelveNex.Resources.Plugins.Amazon;
using System.Windows.Controls;

namespace BelveNex.Plugins.Amazon.UI.Controls
{
    public partial class SessionControl : UserControl
    {
        public SessionControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Binder is just the DataContext, so it must be set before Validate, Load or Save run.
        /// </summary>
        public SessionBinder Binder
        {
            get { return (SessionBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        /// <summary>
        /// Public connections need an access key ID and a secret key. Other connections need only a
        /// session name. Returns false at the first field that fails.
        /// </summary>
        public bool Validate(ActivityPropertyPane parent)
        {
            if (Binder.HostTypeConnection == HostTypeConnection.Public)
            {
                if (!parent.Validate(txtAccessKeyID, !string.IsNullOrEmpty(txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey)) return false;
                if (!parent.Validate(txtSecretKeyID, !string.IsNullOrEmpty(txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey)) return false;
            }
            else
            {
                if (!parent.Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), R.ErrorSimpleDBMissingSessionName)) return false;
            }

            return true;
        }

        /// <summary>
        /// Selects the tab of the binder's connection type. The password boxes have no binding, so
        /// the secret key and proxy password are copied in here. For other connection types the
        /// boxes are left unchanged.
        /// </summary>
        public void Load()
        {
            sessionTab.SelectedIndex = Binder.HostTypeConnection == HostTypeConnection.Public ? 0 : 1;
            if (Binder.HostTypeConnection == HostTypeConnection.Public)
            {
                txtSecretKeyID.Password = Binder.SecretKey;
                txtProxyPassword.Password = Binder.ProxyPassword;
            }
        }

        /// <summary>
        /// The Credentials tab means a public connection and the Session tab a named session.
        /// Selection changes of the controls inside the tabs bubble up here too and are passed over.
        /// </summary>
        private void sessionTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != sessionTab || Binder == null) return;
            Binder.HostTypeConnection = sessionTab.SelectedIndex == 0 ? HostTypeConnection.Public : HostTypeConnection.Session;
        }

        /// <summary>
        /// Mirror of Load: copies the password boxes back to the binder only for public
        /// connections.
        /// </summary>
        public void Save()
        {
            if (Binder.HostTypeConnection == HostTypeConnection.Public)
            {
                Binder.SecretKey = txtSecretKeyID.Password;
                Binder.ProxyPassword = txtProxyPassword.Password;
            }
        }
    }
}
