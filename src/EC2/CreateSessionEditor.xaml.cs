using System.Windows;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.Amazon.Binders;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(Amazon.Activities.EC2.CreateSessionActivity), AutowireBinder = true)]
    public partial class CreateSessionEditor : ActivityPropertyPane
    {
        #region Constructors...

        public CreateSessionEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(CreateSessionEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(CreateSessionEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(CreateSessionEditor_ActivityValidating);
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Gets or sets the binder.
        /// </summary>
        /// <value>The binder.</value>
        public CreateSessionBinder Binder
        {
            get
            {
                return (CreateSessionBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Private Methods...

        /// <summary>
        /// Handles the ActivityValidating event of the CreateSessionEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityValidateEventArgs"/> instance containing the event data.</param>
        void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid. Access key, secret key and session name are checked in that order,
            // and only the first empty one is flagged.
            args.IsValid = false;
            if (Validate(this.txtAccessKeyID, !string.IsNullOrEmpty(this.txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey) == false) return;
            // The secret key is read from Password rather than Text, because it sits in a password
            // box.
            if (Validate(this.txtSecretKeyID, !string.IsNullOrEmpty(this.txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey) == false) return;
            if (Validate(this.txtSessionName, !string.IsNullOrEmpty(this.txtSessionName.Text), R.ErrorSimpleDBMissingSessionName) == false) return;
            // The proxy password and the other advanced fields are optional. Only the three fields
            // above are required.
            args.IsValid = true;
        }

        /// <summary>
        /// Handles the ActivityChanging event of the CreateSessionEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityChangingEventArgs"/> instance containing the event data.</param>
        void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Both password values are copied into the binder by hand before Save, so Save
            // receives what was typed into the password boxes.
            this.Binder.SecretKey = this.txtSecretKeyID.Password;
            this.Binder.ProxyPassword = this.txtProxyPassword.Password;
            this.Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Handles the ActivityChanged event of the CreateSessionEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityChangedEventArgs"/> instance containing the event data.</param>
        void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as CreateSessionBinder;
            // Binder must be assigned first. The password boxes are then filled from it, mirroring
            // the copy-back on change. If the binder is not a CreateSessionBinder, Binder is null
            // and this line throws.
            this.txtSecretKeyID.Password = this.Binder.SecretKey;
            this.txtProxyPassword.Password = this.Binder.ProxyPassword;
            // Opens the section that holds every required field.
            this.credentialExpander.IsExpanded = true;
        }

        #endregion
    }
}
