/*
 * Edits an S3 copy-object activity. Loading an activity makes its binder the data context and
 * fills the header and metadata grids from the binder's collections. Before a change, the session
 * settings are saved, the grid rows are copied back into the binder, and the binder saves itself
 * with the event's parameters. Validation checks the session, the source bucket and key, the
 * destination bucket, the timeout and the header names, in that order.
 */
using BelveNex.Plugins.Amazon.Activities.S3;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Plugins.UI;
using BelveNex.Resources.Plugins.Amazon;
using System.Windows.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
  [ActivityPresentation(Presents = typeof(CopyObjectActivity))]
  public partial class CopyObjectEditor
  {
    public CopyObjectEditor()
    {
      InitializeComponent();
      itemDataGrid.ParentPropertyPane = this;
      itemMetaDataGrid.ParentPropertyPane = this;
      ActivityChanged += new ActivityChangedEventHandler(CopyObjectEditor_ActivityChanged);
      ActivityChanging += new ActivityChangingEventHandler(CopyObjectEditor_ActivityChanging);
      ActivityValidating += new ActivityValidateEventHandler(CopyObjectEditor_ActivityValidating);
    }

    /// <summary>
    /// Typed view of DataContext. The explicit cast throws if DataContext holds some other type,
    /// and a null DataContext yields null.
    /// </summary>
    public CopyObjectBinder Binder
    {
      get => (CopyObjectBinder)DataContext;
      set => DataContext = value;
    }

    private void CopyObjectEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      // Starts as invalid so that every early return below reports failure. Only reaching the end
      // sets it true, and the first check that fails decides which message is shown.
      args.IsValid = false;

      if (false == sessionCtrl.Validate(this))
        return;

      if (false == Validate(txtObjectBucketName, !string.IsNullOrEmpty(txtObjectBucketName.Text), R.ErrorS3MissingBucketName))
        return;

      if (false == Validate(txtObjectKeyName, !string.IsNullOrEmpty(txtObjectKeyName.Text), R.ErrorS3MissingKeyName))
        return;

      if (false == Validate(txtDestinationBucket, !string.IsNullOrEmpty(txtDestinationBucket.Text), R.ErrorS3MissingDestinationBucketName))
        return;

      if (false == Validate(txtCopyTimeout, !string.IsNullOrEmpty(txtCopyTimeout.Text), R.ErrorS3MissingTimeout))
        return;

      if (itemDataGrid.NameValueList.Count >= 0)
      {
        // The first header row with a null or empty Name ends validation with the header-name
        // message.
        foreach (Header keyValue in itemDataGrid.NameValueList)
        {
          if (string.IsNullOrEmpty(keyValue.Name) &&
              false == ValidatePlain(itemDataGrid, false, R.SpecifyHeaderName))
            return;
        }
      }
      args.IsValid = true;
    }

    private void CopyObjectEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      // Session settings are saved before the grids are copied. Binder.Save runs last, so it is
      // called with both collections already refilled.
      sessionCtrl.Save();

      // Both collections are cleared before refilling, so rows deleted in the grids are dropped
      // and repeated saves don't add duplicates.
      Binder.ItemAttribute.Clear();
      Binder.MetaDataAttribute.Clear();
      foreach (Header keyValue in itemDataGrid.NameValueList)
        Binder.ItemAttribute.Add(keyValue);

      foreach (MetaData keyValue in itemMetaDataGrid.NameValueList)
        Binder.MetaDataAttribute.Add(keyValue);

      Binder.Save(args.Parameters, this);
    }

    private void CopyObjectEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      // Assigned first because every later line reads Binder back through DataContext.
      Binder = args.Binder as CopyObjectBinder;
      sessionCtrl.Load();

      // Each grid is emptied first, so a step with no saved rows shows none of another step's.
      itemDataGrid.Reset();
      if (Binder.ItemAttribute.Count > 0)
      {
        foreach (Header header in Binder.ItemAttribute)
          itemDataGrid.NameValueList.Add(header);
      }

      itemMetaDataGrid.Reset();
      if (Binder.MetaDataAttribute.Count > 0)
      {
        foreach (MetaData metaData in Binder.MetaDataAttribute)
          itemMetaDataGrid.NameValueList.Add(metaData);
      }
      objectExpander.IsExpanded = true;
    }
  }
}
