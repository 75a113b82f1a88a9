/*
 * Supplies the pane for the SES list-identities activity. On load it binds the binder, loads the
 * session control and opens the email expander. Before a change, the session control saves first
 * and then the binder saves into the parameters. Validation needs a valid session and a result
 * dataset name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Binders.SES;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Resources.Plugins.Amazon;
namespace BelveNex.Plugins.Amazon.UI.Activities.SES
{
  [ActivityPresentation(Presents = typeof(ListIdentitiesActivity), AutowireBinder = true)]
  public partial class ListIdentitiesEditor : ActivityPropertyPane
  {
    public ListIdentitiesEditor()
    {
      this.InitializeComponent();
      this.ActivityChanged += new ActivityChangedEventHandler(ListIdentitiesEditor_ActivityChanged);
      this.ActivityChanging += new ActivityChangingEventHandler(ListIdentitiesEditor_ActivityChanging);
      this.ActivityValidating += new ActivityValidateEventHandler(ListIdentitiesEditor_ActivityValidating);
    }
    #region Event Handlers
    
    public ListIdentitiesBinder Binder
    {
      set { this.DataContext = value; }
      get { return (ListIdentitiesBinder)this.DataContext; }
    }
    private void ListIdentitiesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      args.IsValid = false;
      // The session control checks itself before the result dataset, so a missing session is
      // reported first.
      if (!this.sessionCtrl.Validate(this)) return;
      if (!this.Validate(this.txtResultDataset, !String.IsNullOrEmpty(this.txtResultDataset.Text), R.ErrorSESMissingResultDataset)) return;
      args.IsValid = true;
    }
    private void ListIdentitiesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      this.sessionCtrl.Save();
      // This runs after sessionCtrl.Save, keeping the same order as the other session-aware panes.
      this.Binder.Save(args.Parameters, this);
    }
    private void ListIdentitiesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      this.Binder = args.Binder as ListIdentitiesBinder;
      this.sessionCtrl.Load();
      // Only the email expander is opened; this pane has no connection expander.
      this.emailExpander.IsExpanded = true;
    }

    #endregion
  }
}
