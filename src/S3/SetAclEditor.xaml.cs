using System;
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins.Amazon.Activities.S3;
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
    /// Interaction logic for SetAclEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SetAclActivity), AutowireBinder=true)]
    public partial class SetAclEditor : ActivityPropertyPane
    {
        /// <summary>
        /// use initalizecomponent
        /// </summary>
        public SetAclEditor()
        {
            // use InitializeComponent
            InitializeComponent();

            // The header grid gets a reference to this pane before any activity event can fire.
            itemDataGrid.ParentPropertyPane = this;
            
            // Changed loads the activity into the controls, Changing writes the controls back, and
            // Validating checks them.
            ActivityChanged += new ActivityChangedEventHandler(SetAclEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(SetAclEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(SetAclEditor_ActivityValidating);
        }

        /// <summary>
        /// Binder to handle loading the activity into a given EDtior
        /// </summary>
        public SetACLBinder Binder
        {
            get
            {
                // A DataContext of another type throws InvalidCastException here; a null one comes
                // back as null.
                return (SetACLBinder)this.DataContext;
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
        private void SetAclEditor_ActivityValidating(Object sender, ActivityValidateEventArgs args)
        {
            //Default is not valid
            args.IsValid = false;

            // verify the S3 connection creds
            if (!sessionCtrl.Validate(this)) return;

            // check our bucket is there
            if (!Validate(txtACLBucketName, !string.IsNullOrEmpty(txtACLBucketName.Text), AMR.ErrorS3MissingBucketName)) return;

            // The owner ID and display name are required only when an explicit access list is
            // used. With a canned ACL they are not checked.
            if (Binder.IsAccessControlList)
            {
                // check the owner ID and display name fields when an access control list is used
                if (!Validate(txtOwnerID, !String.IsNullOrEmpty(txtOwnerID.Text), AMR.ErrorS3MissingOwnerID))
                    return;
                // This check is reached only if the owner ID check passed.
                if (!Validate(txtDisplayName, !String.IsNullOrEmpty(txtDisplayName.Text), AMR.ErrorS3MissingDisplayName))
                    return;
            }


            // Iterating through headers
            if (itemDataGrid.NameValueList.Count >= 0)
            {
                foreach (Header header in itemDataGrid.NameValueList)
                {
                    // Only the header name is required; a header with an empty value passes. An
                    // empty list passes.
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


        private void SetAclEditor_ActivityChanging(Object sender, ActivityChangingEventArgs args)
        {
            // save the current connection settings
            sessionCtrl.Save();

            Binder.ItemAttribute.Clear();
            // Both collections are cleared so the binder holds exactly what the two grids show, in
            // their order.
            Binder.ACLListAttribute.Clear();

            foreach (Header header in itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(header);

            // Each ACL entry is copied from the ACL grid in its displayed order.
            foreach (S3ACLConstruct acl in aclListGrid.ACLList)
                Binder.ACLListAttribute.Add(acl);

            // Binder.Save runs after both copies, so the saved activity gets the current headers
            // and ACL entries.
            Binder.Save(args.Parameters, this);
        }

        private void SetAclEditor_ActivityChanged(Object sender, ActivityChangedEventArgs args)
        {
            // get our binder for easy access to binder stuff
            Binder = args.Binder as SetACLBinder;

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


            aclListGrid.ACLList.Clear();
            if (Binder.ACLListAttribute.Count > 0)
            {
                // Copies the saved ACL entries into the emptied ACL grid in their saved order.
                foreach (S3ACLConstruct acl in Binder.ACLListAttribute)
                {
                    aclListGrid.ACLList.Add(acl);
                }
            }

            // Opens the ACL section so the main fields are visible as soon as the activity loads.
            aclExpander.IsExpanded = true;
        }

        #endregion
    }
}
