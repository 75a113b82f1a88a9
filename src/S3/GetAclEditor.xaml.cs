using System;
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Plugins.Amazon.Constructs.S3;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using AMR=BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    /// <summary>
    /// Interaction logic for GetAclEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(Amazon.Activities.S3.GetAclActivity), AutowireBinder=true)]
    public partial class GetAclEditor : ActivityPropertyPane
    {
        /// <summary>
        /// use InitializeComponent
        /// </summary>
        public GetAclEditor()
        {
            // use InitializeComponent
            InitializeComponent();

            // The header grid gets a reference to this pane before any activity event can fire.
            itemDataGrid.ParentPropertyPane = this;
            
            // Changed loads the activity into the controls, Changing writes the controls back, and
            // Validating checks them.
            ActivityChanged += new ActivityChangedEventHandler(GetAclEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(GetAclEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(GetAclEditor_ActivityValidating);
        }

        /// <summary>
        /// Binder to handle loading the activity into a given EDtior
        /// </summary>
        public GetACLBinder Binder
        {
            get
            {
                // A DataContext of another type throws InvalidCastException here; a null one comes
                // back as null.
                return (GetACLBinder)this.DataContext;
            }
            set
            {
                // Setting DataContext lets the XAML bindings in this pane resolve against the
                // binder.
                this.DataContext = value;
            }
        }

        #region Event Handlers

        // Validation rules for the edit
        private void GetAclEditor_ActivityValidating(Object sender, ActivityValidateEventArgs args)
        {
            //Default is not valid
            args.IsValid = false;

            // verify the S3 connection creds
            if (!sessionCtrl.Validate(this)) return;

            // check our bucket is there
            if (!Validate(txtACLBucketName, !string.IsNullOrEmpty(txtACLBucketName.Text), AMR.ErrorS3MissingBucketName)) return;

            // Checks run in field order and return at the first failure, so later fields are not
            // checked once one fails.
            if ( !Validate(txtGetACLDataset, !String.IsNullOrEmpty(txtGetACLDataset.Text), AMR.ErrorSimpleDBMissngDomainDataset) )
                return;

            // Iterating through headers
            if (itemDataGrid.NameValueList.Count >= 0)
            {
                foreach (Header header in itemDataGrid.NameValueList)
                {
                    // Only the header name is required; a header with a name but an empty value
                    // passes. An empty list passes.
                    if (String.IsNullOrEmpty(header.Name))
                    {
                        // The failing condition is already known here, so a literal false is
                        // passed and the call reports the message.
                        if (!ValidatePlain(itemDataGrid, false, AMR.SpecifyHeaderName))
                            return;
                    }

                }
            }

            // Reached only when every check above has passed.
            args.IsValid = true;
        }


        private void GetAclEditor_ActivityChanging(Object sender, ActivityChangingEventArgs args)
        {
            // save the current connection settings
            sessionCtrl.Save();

            // Clearing first makes the binder mirror the grid, so rows deleted in the grid are not
            // kept.
            Binder.ItemAttribute.Clear();

            foreach (Header header in this.itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(header);


            // This runs after the header copy so that the current rows are saved, not the ones
            // loaded earlier.
            Binder.Save(args.Parameters, this);
        }

        private void GetAclEditor_ActivityChanged(Object sender, ActivityChangedEventArgs args)
        {
            // get our binder for easy access to binder stuff
            Binder = args.Binder as GetACLBinder;

            // load the connections if present (may not be)
            // reference to connection handler not stored by an activity
            // need to binder to be non persisted data like the reference to the connection handler for this to take
            sessionCtrl.Load();

            // Emptied first, so a step with no saved headers shows none of another step's rows.
            this.itemDataGrid.Reset();
            if (Binder.ItemAttribute.Count > 0)
            {
                foreach (Header header in Binder.ItemAttribute)
                {
                    this.itemDataGrid.NameValueList.Add(header);
                }
            }

            // Opens the ACL section so the main fields are visible as soon as the activity loads.
            aclExpander.IsExpanded = true;
        }

        #endregion
    }
}
