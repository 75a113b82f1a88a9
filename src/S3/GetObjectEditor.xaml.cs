/*
 * Edits an S3 get-object activity through a single header grid. Loading an activity makes its
 * binder the data context and refills the grid. Before a change, the session settings are saved,
 * the grid rows replace the binder's header collection, and the binder saves itself with the
 * event's parameters. Validation checks the session, then the bucket and key, then one destination
 * chosen by the binder's store-file flag, then the header names.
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
  [ActivityPresentation(Presents = typeof(GetObjectActivity))]
  public partial class GetObjectEditor
  {
    public GetObjectEditor()
    {
      InitializeComponent();
      itemDataGrid.ParentPropertyPane = this;
      ActivityChanged += new ActivityChangedEventHandler(GetObjectEditor_ActivityChanged);
      ActivityChanging += new ActivityChangingEventHandler(GetObjectEditor_ActivityChanging);
      ActivityValidating += new ActivityValidateEventHandler(GetObjectEditor_ActivityValidating);
    }

    public GetObjectBinder Binder
    {
      get => (GetObjectBinder)DataContext;
      set => DataContext = value;
    }

    private void GetObjectEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
    {
      // Starts as invalid. Each check returns on its first failure, so only a full pass sets it
      // true.
      args.IsValid = false;

      if (false == sessionCtrl.Validate(this))
        return;

      if (false == Validate(txtObjectBucketName, !string.IsNullOrEmpty(txtObjectBucketName.Text), R.ErrorS3MissingBucketName))
        return;

      if (false == Validate(txtObjectKeyName, !string.IsNullOrEmpty(txtObjectKeyName.Text), R.ErrorS3MissingKeyName))
        return;

      // When IsStoreFile is true, a local file path is required. Otherwise the variable box must
      // be non-empty, and the other field is not checked.
      if (Binder.IsStoreFile)
      {
        if (false == Validate(txtGetLocalFile, !string.IsNullOrEmpty(txtGetLocalFile.Text), R.ErrorS3MissingDestinationFile))
          return;
      }
      else
      {
        if (false == Validate(cmbGetVariable, !string.IsNullOrEmpty(cmbGetVariable.Text), R.ErrorS3MissingBelvenexVariable))
          return;
      }

      if (itemDataGrid.NameValueList.Count >= 0)
      {
        foreach (Header keyValue in itemDataGrid.NameValueList)
        {
          if (string.IsNullOrEmpty(keyValue.Name) &&
              false == ValidatePlain(itemDataGrid, false, R.SpecifyHeaderName))
            return;
        }
      }

      args.IsValid = true;
    }

    private void GetObjectEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
    {
      sessionCtrl.Save();

      // Cleared first so the binder ends up holding exactly the grid's current rows, in grid
      // order.
      Binder.ItemAttribute.Clear();
      foreach (Header keyValue in itemDataGrid.NameValueList)
        Binder.ItemAttribute.Add(keyValue);

      Binder.Save(args.Parameters, this);
    }

    private void GetObjectEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
    {
      // Set before the grid is filled, since Binder below is read back from DataContext.
      Binder = args.Binder as GetObjectBinder;
      sessionCtrl.Load();

      // Emptied first, so a step with no saved headers shows none of another step's rows.
      itemDataGrid.Reset();
      if (Binder.ItemAttribute.Count > 0)
      {
        foreach (Header header in Binder.ItemAttribute)
          itemDataGrid.NameValueList.Add(header);
      }
      objectExpander.IsExpanded = true;
    }
  }
}
