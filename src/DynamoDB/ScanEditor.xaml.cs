/*
 * Supplies the editing pane for the DynamoDB scan activity. Its load and save steps match the
 * get-item and query panes. Unlike those panes, validation checks no hash field: it needs only a
 * valid session, a table name and a result dataset.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Activities.DynamoDB;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.Binders.DynamoDB;
namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
  [ActivityPresentation(Presents = typeof(ScanActivity), AutowireBinder = true)]
  public partial class ScanEditor : ActivityPropertyPane
  {
    public ScanEditor()
    {
      this.InitializeComponent();
      this.ActivityChanged += new ActivityChangedEventHandler(ScanEditor_ActivityChanged);
      this.ActivityChanging += new ActivityChangingEventHandler(ScanEditor_ActivityChanging);
      this.ActivityValidating += new ActivityValidateEventHandler(ScanEditor_ActivityValidating);
    }
    #region Event Handlers
    
    public ScanBinder Binder
    {
      set { this.DataContext = value; }
      get { return (ScanBinder)this.DataContext; }
    }
    private void ScanEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      args.IsValid = false;
      // The session control validates against this pane, and its failure ends the check before any
      // field of the pane is examined.
      if (!this.sessionCtrl.Validate(this)) return;
      if (!this.Validate(this.txtTable, !String.IsNullOrEmpty(this.txtTable.Text), R.ErrorDynamoDBMissingTableName)) return;
      if (!this.Validate(this.txtResultDataset, !String.IsNullOrEmpty(this.txtResultDataset.Text), R.ErrorSESMissingResultDataset)) return;
      args.IsValid = true;
    }
    private void ScanEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      // The session control saves before Binder.Save copies the binder into args.Parameters.
      this.sessionCtrl.Save();
      this.Binder.Save(args.Parameters, this);
    }
    private void ScanEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      this.Binder = args.Binder as ScanBinder;
      this.sessionCtrl.Load();
      // Both expanders are opened on every load, whatever state the user left them in.
      this.tableExpander.IsExpanded = true;
      this.expConnection.IsExpanded = true;
    }

    #endregion
  }
}
