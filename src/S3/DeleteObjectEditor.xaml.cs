using System;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Resources.Plugins.Amazon;


namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    /// <summary>    
    /// Use editor to change DeleteObjectActivity parameter
    /// </summary>
    [BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.S3.DeleteObjectActivity))]
    public partial class DeleteObjectEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        /// <summary>
        /// Construct object
        /// </summary>
        public DeleteObjectEditor()
        {
            InitializeComponent();
            this.itemDataGrid.ParentPropertyPane=this;

            //set event handler to hook event from control
            this.ActivityChanged+=new BelveNex.Plugins.UI.ActivityChangedEventHandler(this.DeleteObjectEditor_ActivityChanged);
            this.ActivityChanging+=new BelveNex.Plugins.UI.ActivityChangingEventHandler(this.DeleteObjectEditor_ActivityChanging);
            this.ActivityValidating+=new BelveNex.Plugins.UI.ActivityValidateEventHandler(this.DeleteObjectEditor_ActivityValidating);
        }

        /// <summary>
        /// Get parameters or sent parameters
        /// </summary>
        public BelveNex.Plugins.Amazon.Binders.S3.DeleteObjectBinder Binder
        {
            // The binder is kept in DataContext, so setting it rebinds every XAML binding in the
            // pane to the new step's settings.
            get{ return (BelveNex.Plugins.Amazon.Binders.S3.DeleteObjectBinder) GetValue(DataContextProperty);}
            set{ SetValue(DataContextProperty, value);}
        }

        /// <summary>
        /// Validate user input data
        /// </summary>
        private void DeleteObjectEditor_ActivityValidating(object sender, BelveNex.Plugins.UI.ActivityValidateEventArgs args)
        {
            // Start as invalid so that every early return below rejects the input. Only reaching
            // the last line marks it valid.
            args.IsValid = false;

            //validate connection tb
            if (sessionCtrl.Validate(this) == false)
                return;

            //validate object bucket tb
            if (!Validate(txtObjectBucketName, !String.IsNullOrEmpty(txtObjectBucketName.Text), R.ErrorS3MissingBucketName))
                return;

            //validate object key tb
            if (!Validate(txtObjectKeyName, !String.IsNullOrEmpty(txtObjectKeyName.Text), R.ErrorS3MissingKeyName))
                return;

            //validate attribute datagrid
            if(itemDataGrid.NameValueList.Count >= 0)
            {
                foreach(Header nv in itemDataGrid.NameValueList)
                {
                    // A single header row with no name fails the whole check. Because
                    // ValidatePlain gets false, it reports the error on the grid and returns
                    // false.
                    if(String.IsNullOrEmpty(nv.Name))
                    {
                        if(!ValidatePlain(itemDataGrid, false, R.SpecifyHeaderName)) return;
                    }
                }
            }

            //set validate OK
            args.IsValid = true;
        }

        /// <summary>
        /// Save parameters on binder
        /// </summary>
        private void DeleteObjectEditor_ActivityChanging(object sender, BelveNex.Plugins.UI.ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();

            //clear binder
            Binder.ItemAttribute.Clear();

            // The binder list is cleared first, so rows deleted in the grid are dropped and
            // repeated saves add no duplicates.
            foreach(Header nv in itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(nv);

            // This must run after the header copy so the saved parameters hold the current grid
            // rows.
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Get data from binder and show to user interface
        /// </summary>
        private void DeleteObjectEditor_ActivityChanged(object sender, BelveNex.Plugins.UI.ActivityChangedEventArgs args)
        {
            // args.Binder must be a DeleteObjectBinder. Otherwise the as-cast gives null and the
            // Count read below throws.
            Binder = args.Binder as BelveNex.Plugins.Amazon.Binders.S3.DeleteObjectBinder;
            sessionCtrl.Load();

            // Emptied first, so a step with no saved headers shows none of another step's rows.
            itemDataGrid.Reset();
            if(Binder.ItemAttribute.Count > 0)
            {
                foreach(Header nv in Binder.ItemAttribute)
                    itemDataGrid.NameValueList.Add(nv);
            }

            //expanded Object options
            objectExpander.IsExpanded = true;
        }
    }
}
