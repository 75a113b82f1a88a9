/*
 * Supplies the pane for the end-session activity. The loaded binder becomes the data context, and
 * changes are saved straight from the binder into the event's parameters, with no session control
 * involved. The only rule checked is that a session has been chosen or typed in the combo box.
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
  [ActivityPresentation(Presents = typeof(EndSessionActivity), AutowireBinder = true)]
  public partial class EndSessionEditor : ActivityPropertyPane
  {
    public EndSessionEditor()
    {
      this.InitializeComponent();
      this.ActivityChanged += new ActivityChangedEventHandler(EndSessionEditor_ActivityChanged);
      this.ActivityChanging += new ActivityChangingEventHandler(EndSessionEditor_ActivityChanging);
      this.ActivityValidating += new ActivityValidateEventHandler(EndSessionEditor_ActivityValidating);
    }
    #region Event Handlers
    
    public EndSessionBinder Binder
    {
      set { this.DataContext = value; }
      get { return (EndSessionBinder)this.DataContext; }
    }
    private void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      args.IsValid = false;
      // The combo box's Text is tested rather than its selection, so a typed name counts as long
      // as it is not empty.
      if (!this.Validate(this.cmbSession, !String.IsNullOrEmpty(this.cmbSession.Text), R.ErrorSimpleDBMissingSessionName)) return;
      args.IsValid = true;
    }
    private void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      // Nothing outside the binder needs saving, because the combo box reaches the binder through
      // data binding.
      this.Binder.Save(args.Parameters, this);
    }
    private void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      this.Binder = args.Binder as EndSessionBinder;
      this.credentialExpander.IsExpanded = true;
    }
    #endregion
  }
}
