using System;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI.Controls;


namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
	/// <summary>    
	/// Ues editor to change ListVersionsActivity parameter
	/// </summary>
	[BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.S3.ListVersionsActivity), AutowireBinder=true)]
	public partial class ListVersionsEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
	{
        /// <summary>
        /// Construct object
        /// </summary>
		public ListVersionsEditor()
		{
			InitializeComponent();
			this.itemDataGrid.ParentPropertyPane=this;

			//set event handler to hook event from control
			this.ActivityChanged+=new BelveNex.Plugins.UI.ActivityChangedEventHandler(this.ListVersionsEditor_ActivityChanged);
			this.ActivityChanging+=new BelveNex.Plugins.UI.ActivityChangingEventHandler(this.ListVersionsEditor_ActivityChanging);
			this.ActivityValidating+=new BelveNex.Plugins.UI.ActivityValidateEventHandler(this.ListVersionsEditor_ActivityValidating);
		}

        /// <summary>
        /// Get sent param
        /// </summary>
		public BelveNex.Plugins.Amazon.Binders.S3.ListVersionsBinder Binder
		{
            // The binder is kept in DataContext, so assigning it rebinds the pane's XAML bindings
            // to this step's settings.
            get { return (BelveNex.Plugins.Amazon.Binders.S3.ListVersionsBinder)GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
		}

        /// <summary>
        /// Valiadte user input data
        /// </summary>
        private void ListVersionsEditor_ActivityValidating(object sender, BelveNex.Plugins.UI.ActivityValidateEventArgs args)
        {
            // Start as invalid so each early return rejects the input. The flag becomes true only
            // after all checks pass.
            args.IsValid = false;

            //validate connection tb
            if (sessionCtrl.Validate(this) == false)
                return;

            //validate object bucket tb
            if (!Validate(txtObjectBucketName, !String.IsNullOrEmpty(txtObjectBucketName.Text), R.ErrorS3MissingBucketName))
                return;

            //validate dataset tb
            if (!Validate(txtGetObjectsDataset, !String.IsNullOrEmpty(txtGetObjectsDataset.Text), R.ErrorSimpleDBMissngDomainDataset))
                return;

            //validate attribute datagrid
            if(itemDataGrid.NameValueList.Count >= 0)
            {
                foreach(Header nv in itemDataGrid.NameValueList)
                {
                    // One header without a name fails validation. ValidatePlain with false flags
                    // the grid and returns false.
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
        /// save use input data on Binder
        /// </summary>
        private void ListVersionsEditor_ActivityChanging(object sender, BelveNex.Plugins.UI.ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();

            //clear binder
            Binder.ItemAttribute.Clear();

            // The clear above keeps removed grid rows out of the binder and stops repeated saves
            // from adding duplicates.
            foreach(Header nv in itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(nv);

            // This is called after the headers are copied so the stored parameters include the
            // current grid rows.
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Get param on Binder and show  it on user interface
        /// </summary>
        private void ListVersionsEditor_ActivityChanged(object sender, BelveNex.Plugins.UI.ActivityChangedEventArgs args)
        {
            // args.Binder must be a ListVersionsBinder. Any other type gives null here, and the
            // Count read below throws.
            Binder = args.Binder as BelveNex.Plugins.Amazon.Binders.S3.ListVersionsBinder;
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
