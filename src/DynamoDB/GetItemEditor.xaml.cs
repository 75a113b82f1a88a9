/*
 * Supplies the editing pane for the DynamoDB get-item activity. When an activity is loaded, its
 * binder becomes the pane's data context and the session control loads. Before the activity
 * changes, the session control saves and then the binder saves into the event's parameters.
 * Validation requires a session, a table name, a hash value and a result dataset, and it stops at
 * the first field that fails.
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
  [ActivityPresentation(Presents = typeof(GetItemActivity), AutowireBinder = true)]
  public partial class GetItemEditor: ActivityPropertyPane
  {
    public GetItemEditor()
    {
      this.InitializeComponent();
      this.ActivityChanged += new ActivityChangedEventHandler(GetItemEditor_ActivityChanged);
      this.ActivityChanging += new ActivityChangingEventHandler(GetItemEditor_ActivityChanging);
      this.ActivityValidating += new ActivityValidateEventHandler(GetItemEditor_ActivityValidating);
    }
    #region Event Handlers
    
    /// <summary>
    /// The binder is stored as the WPF DataContext so the XAML bindings read and write it. The
    /// getter's cast throws if DataContext holds some other type, and it returns null if
    /// DataContext is unset.
    /// </summary>
    public GetItemBinder Binder
    {
      set { this.DataContext = value; }
      get { return (GetItemBinder)this.DataContext; }
    }
    private void GetItemEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      // Starts as false so that every early return below reports failure; only passing all four
      // checks reaches true.
      args.IsValid = false;
      if (!this.sessionCtrl.Validate(this)) return;
      if (!this.Validate(this.txtTable, !String.IsNullOrEmpty(this.txtTable.Text), R.ErrorDynamoDBMissingTableName)) return;
      if (!this.Validate(this.txtHash, !String.IsNullOrEmpty(this.txtHash.Text), R.ErrorDynamoDBMissingHash)) return;
      if (!this.Validate(this.txtResultDataset, !String.IsNullOrEmpty(this.txtResultDataset.Text), R.ErrorSESMissingResultDataset)) return;
      args.IsValid = true;
    }
    private void GetItemEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      this.sessionCtrl.Save();
      this.Binder.Save(args.Parameters, this);
    }
    private void GetItemEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      this.Binder = args.Binder as GetItemBinder;
      this.sessionCtrl.Load();
      this.tableExpander.IsExpanded = true;
      this.expConnection.IsExpanded = true;
    }
    #endregion
  }
}
