/*
 * Supplies the editing pane for the DynamoDB query activity, following the same load, save and
 * validate cycle as the get-item pane. ActivityChanged binds the incoming binder and loads the
 * session control. ActivityChanging saves the session control first and then the binder into the
 * parameters. ActivityValidating checks the session, the table name, the hash value and the result
 * dataset in that order.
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
  [ActivityPresentation(Presents = typeof(QueryActivity), AutowireBinder = true)]
  public partial class QueryEditor : ActivityPropertyPane
  {
    public QueryEditor()
    {
      this.InitializeComponent();
      this.ActivityChanged += new ActivityChangedEventHandler(QueryEditor_ActivityChanged);
      this.ActivityChanging += new ActivityChangingEventHandler(QueryEditor_ActivityChanging);
      this.ActivityValidating += new ActivityValidateEventHandler(QueryEditor_ActivityValidating);
    }
    #region Event Handlers
    
    public QueryBinder Binder
    {
      set { this.DataContext = value; }
      get { return (QueryBinder)this.DataContext; }
    }
    private void QueryEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      // Each check returns as soon as one field fails, so only the first missing field is flagged,
      // even if several fields are empty.
      args.IsValid = false;
      if (!this.sessionCtrl.Validate(this)) return;
      if (!this.Validate(this.txtTable, !String.IsNullOrEmpty(this.txtTable.Text), R.ErrorDynamoDBMissingTableName)) return;
      if (!this.Validate(this.txtHash, !String.IsNullOrEmpty(this.txtHash.Text), R.ErrorDynamoDBMissingHash)) return;
      if (!this.Validate(this.txtResultDataset, !String.IsNullOrEmpty(this.txtResultDataset.Text), R.ErrorSESMissingResultDataset)) return;
      args.IsValid = true;
    }
    private void QueryEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      this.sessionCtrl.Save();
      this.Binder.Save(args.Parameters, this);
    }
    private void QueryEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      // The as-cast yields null when the host passes a binder of another type, and the pane's
      // DataContext then becomes null.
      this.Binder = args.Binder as QueryBinder;
      this.sessionCtrl.Load();
      this.tableExpander.IsExpanded = true;
      this.expConnection.IsExpanded = true;
    }

    #endregion
  }
}
