/*
 * Property pane for the create-session activity, built on a binder that is set as the DataContext.
 * ActivityChanged installs the binder and copies both passwords into their PasswordBoxes.
 * ActivityChanging copies the passwords back and saves into args.Parameters. ActivityValidating
 * requires an access key, a secret key and a session name, checked in that order.
 */
using BelveNex.Plugins;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using System.Windows.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
	[ActivityPresentation(Presents = typeof(Amazon.Activities.DynamoDB.CreateSessionActivity), AutowireBinder = true)]
	public partial class CreateSessionEditor : Plugins.UI.WPF.ActivityPropertyPane
	{
		public CreateSessionEditor()
		{
			InitializeComponent();

			// Binder is null until ActivityChanged has set it, so ActivityChanging depends on
			// ActivityChanged having run first.
			ActivityChanged += new ActivityChangedEventHandler(CreateSessionEditor_ActivityChanged);
			ActivityChanging += new ActivityChangingEventHandler(CreateSessionEditor_ActivityChanging);
			ActivityValidating += new ActivityValidateEventHandler(CreateSessionEditor_ActivityValidating);
		}

		public CreateSessionBinder Binder
		{
			// The cast throws if DataContext holds some other type; a null DataContext gives null.
			get { return (CreateSessionBinder)base.DataContext; }
			set { base.DataContext = value; }
		}

		private void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starting false means any early return leaves the activity invalid. Checking stops at
			// the first failure, so with both the access key and the session name empty, only the
			// access key check runs.
			args.IsValid = false;

			if (!Validate(txtAccessKeyID, !string.IsNullOrEmpty(txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey))
				return;
			// The secret is read from Password rather than Text because it sits in a PasswordBox.
			if (!Validate(txtSecretKeyID, !string.IsNullOrEmpty(txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey))
				return;
			if (!Validate(txtSessionName, !string.IsNullOrEmpty(txtSessionName.Text), R.ErrorSimpleDBMissingSessionName))
				return;

			args.IsValid = true;
		}

		private void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			// PasswordBox.Password is not a bindable dependency property, so both passwords are
			// copied into the binder by hand before Save; without this, Save would write the old
			// values.
			Binder.SecretKey = txtSecretKeyID.Password;
			Binder.ProxyPassword = txtProxyPassword.Password;
			Binder.Save(args.Parameters, this);
		}

		private void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			// If args.Binder is another type, as yields null and the next line throws
			// NullReferenceException.
			Binder = args.Binder as CreateSessionBinder;
			txtSecretKeyID.Password = Binder.SecretKey;
			txtProxyPassword.Password = Binder.ProxyPassword;
			credentialExpander.IsExpanded = true;
		}
	}
}
