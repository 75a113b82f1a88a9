/*
 * Edits an S3 put-object activity with header and metadata grids. Loading an activity makes its
 * binder the data context and refills both grids from the binder's collections. Before a change,
 * the session is saved, both collections are rebuilt from the grid rows, and the binder saves
 * itself with the event's parameters. Validation checks the session, then the source chosen by the
 * binder's file flag, then the bucket, key, timeout and header names, stopping at the first
 * failure.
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
  [ActivityPresentation(Presents = typeof(PutObjectActivity))]
  public partial class PutObjectEditor
  {
    public PutObjectEditor()
    {
      InitializeComponent();
      itemDataGrid.ParentPropertyPane = this;
      itemMetaDataGrid.ParentPropertyPane = this;
      ActivityChanged += new ActivityChangedEventHandler(PutObjectEditor_ActivityChanged);
      ActivityChanging += new ActivityChangingEventHandler(PutObjectEditor_ActivityChanging);
      ActivityValidating += new ActivityValidateEventHandler(PutObjectEditor_ActivityValidating);
    }

    public PutObjectBinder Binder
    {
      get => (PutObjectBinder)DataContext;
      set => DataContext = value;
    }

    private void PutObjectEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      // Starts as invalid so every early return reports failure. The order of the checks below
      // decides which message appears when several fields are empty.
      args.IsValid = false;

      if (false == sessionCtrl.Validate(this))
        return;

      // With IsFile true, the local file path is required and the string box is ignored. With it
      // false, the inline string must be non-empty instead.
      if (Binder.IsFile)
      {
        if (false == Validate(txtPutLocalFile, !string.IsNullOrEmpty(txtPutLocalFile.Text), R.ErrorS3MissingSourceFile))
          return;
      }
      else
      {
        if (false == Validate(txtPutString, !string.IsNullOrEmpty(txtPutString.Text), R.ErrorS3MissingSourceData))
          return;
      }

      if (false == Validate(txtPutObjectBucketName, !string.IsNullOrEmpty(txtPutObjectBucketName.Text), R.ErrorS3MissingBucketName))
        return;

      if (false == Validate(txtPutObjectKeyName, !string.IsNullOrEmpty(txtPutObjectKeyName.Text), R.ErrorS3MissingKeyName))
        return;

      if (false == Validate(txtPutTimeout, !string.IsNullOrEmpty(txtPutTimeout.Text), R.ErrorS3MissingTimeout))
        return;

      if (itemDataGrid.NameValueList.Count >= 0)
      {
        foreach (Header keyValue in itemDataGrid.NameValueList)
        {
          // Only the header grid is checked for empty names; metadata rows are not validated here.
          if (string.IsNullOrEmpty(keyValue.Name) &&
              false == ValidatePlain(itemDataGrid, false, R.SpecifyHeaderName))
            return;
        }
      }
      args.IsValid = true;
    }

    private void PutObjectEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      sessionCtrl.Save();

      // Clearing before refilling keeps removed rows from surviving and stops repeated saves from
      // doubling entries.
      Binder.ItemAttribute.Clear();
      Binder.MetaDataAttribute.Clear();
      foreach (Header keyValue in itemDataGrid.NameValueList)
        Binder.ItemAttribute.Add(keyValue);

      foreach (MetaData keyValue in itemMetaDataGrid.NameValueList)
        Binder.MetaDataAttribute.Add(keyValue);

      Binder.Save(args.Parameters, this);
    }

    private void PutObjectEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      // Assigned first because the grid loops below read Binder from DataContext.
      Binder = args.Binder as PutObjectBinder;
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
