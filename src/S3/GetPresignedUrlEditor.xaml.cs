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
	/// Use editor to change GetPresignedUrlActivity parameter
	/// </summary>
	[BelveNex.Plugins.UI.ActivityPresentation(Presents = typeof(BelveNex.Plugins.Amazon.Activities.S3.GetPresignedUrlActivity), AutowireBinder=true)]
	public partial class GetPresignedUrlEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
	{
        /// <summary>
        /// Construct object
        /// </summary>
		public GetPresignedUrlEditor()
		{
			InitializeComponent();
			this.itemDataGrid.ParentPropertyPane=this;

			//set event handler to hook event from control
			this.ActivityChanged+=new BelveNex.Plugins.UI.ActivityChangedEventHandler(this.GetPresignedUrlEditor_ActivityChanged);
			this.ActivityChanging+=new BelveNex.Plugins.UI.ActivityChangingEventHandler(this.GetPresignedUrlEditor_ActivityChanging);
			this.ActivityValidating+=new BelveNex.Plugins.UI.ActivityValidateEventHandler(this.GetPresignedUrlEditor_ActivityValidating);
		}

		/// <summary>
		/// Gets or sets the step's binder. It is kept in DataContext, so assigning it rebinds the
		/// pane's XAML bindings.
		/// </summary>
		public BelveNex.Plugins.Amazon.Binders.S3.GetPresignedURLBinder Binder
		{
            get { return (BelveNex.Plugins.Amazon.Binders.S3.GetPresignedURLBinder)GetValue(DataContextProperty); }
            set { SetValue(DataContextProperty, value); }
		}

        /// <summary>
        /// Validate user input data
        /// </summary>
        private void GetPresignedUrlEditor_ActivityValidating(object sender, BelveNex.Plugins.UI.ActivityValidateEventArgs args)
        {
            // Start as invalid so each early return rejects the input. Unlike the other editors,
            // this one also requires an output variable.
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

            //validate variable combo box
            if (!Validate(cmbGetURLVariable, !String.IsNullOrEmpty(cmbGetURLVariable.Text), R.ErrorS3MissingBelvenexVariable))
                return;

            //validate attribure datagrid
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

            //set data validate OK
            args.IsValid = true;

        }

        /// <summary>
        /// Save use infut param on Binder
        /// </summary>
        private void GetPresignedUrlEditor_ActivityChanging(object sender, BelveNex.Plugins.UI.ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();

            //clear binder
            Binder.ItemAttribute.Clear();
            // The expiry expression is copied from the date-time control into the binder by this
            // code, before Save stores it.
            Binder.Expression = expiresDateTime.Expression;                       

            // The clear above keeps removed grid rows out of the binder and stops repeated saves
            // from adding duplicates.
            foreach(Header nv in itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(nv);

            // This must run after the expression and headers are copied so both reach the saved
            // parameters.
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Get data from Binder and show it on user interface
        /// </summary>
        private void GetPresignedUrlEditor_ActivityChanged(object sender, BelveNex.Plugins.UI.ActivityChangedEventArgs args)
        {
            // args.Binder must be a GetPresignedURLBinder. Any other type gives null, and the
            // Expression read below throws.
            Binder = args.Binder as BelveNex.Plugins.Amazon.Binders.S3.GetPresignedURLBinder;

            //set expression
            if(!String.IsNullOrEmpty(Binder.Expression))
            {
                // An empty stored expression is not pushed, so the expiry control keeps whatever
                // value it already holds.
                expiresDateTime.Expression = Binder.Expression;
            }   
                                                                  
            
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
