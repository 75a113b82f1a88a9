/*
 * Supplies the credentials pane for the create-session activity. Most fields reach the binder
 * through data binding. The two password boxes are copied to the binder by hand in both
 * directions: from the binder on load, and back to the binder before it saves. Validation requires
 * an access key, a secret key and a session name, and it reports only the first one that is
 * missing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Resources.Plugins.Amazon;
namespace BelveNex.Plugins.Amazon.UI.Activities.SES
{
  [ActivityPresentation(Presents = typeof(CreateSessionActivity), AutowireBinder = true)]
  public partial class CreateSessionEditor : ActivityPropertyPane
  {
    public CreateSessionEditor()
    {
      this.InitializeComponent();
      this.ActivityChanged += new ActivityChangedEventHandler(CreateSessionEditor_ActivityChanged);
      this.ActivityChanging += new ActivityChangingEventHandler(CreateSessionEditor_ActivityChanging);
      this.ActivityValidating += new ActivityValidateEventHandler(CreateSessionEditor_ActivityValidating);
    }
    
    public CreateSessionBinder Binder
    {
      set { this.DataContext = value; }
      get { return (CreateSessionBinder)this.DataContext; }
    }
    private void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      args.IsValid = false;
      if (!this.Validate(this.txtAccessKeyID, !String.IsNullOrEmpty(this.txtAccessKeyID.Text), R.ErrorSimpleDBMissingAccessKey)) return;
      // The secret key is read from the Password property rather than Text, because this field is
      // a password box.
      if (!this.Validate(this.txtSecretKeyID, !String.IsNullOrEmpty(this.txtSecretKeyID.Password), R.ErrorSimpleDBMissingSecretAccessKey)) return;
      if (!this.Validate(this.txtSessionName, !String.IsNullOrEmpty(this.txtSessionName.Text), R.ErrorSimpleDBMissingSessionName)) return;
      args.IsValid = true;
    }
    private void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      // PasswordBox.Password is not a dependency property, so it cannot be bound. The password
      // values must be written into the binder before Save, or the saved parameters would miss any
      // edits.
      this.Binder.SecretKey = this.txtSecretKeyID.Password;
      this.Binder.ProxyPassword = this.txtProxyPassword.Password;
      this.Binder.Save(args.Parameters, this);
    }
    private void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      this.Binder = args.Binder as CreateSessionBinder;
      // This assumes args.Binder is a CreateSessionBinder; if the as-cast gives null, reading
      // SecretKey throws.
      this.txtSecretKeyID.Password = this.Binder.SecretKey;
      this.txtProxyPassword.Password = this.Binder.ProxyPassword;
      this.credentialExpander.IsExpanded = true;
    }
  }
}
