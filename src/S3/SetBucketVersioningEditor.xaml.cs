/*
 * Edits one bucket versioning step, with the binder kept as the DataContext and read back through
 * the Binder property. ActivityChanged stores the incoming binder, loads the session control and
 * fills the header grid from the binder's ItemAttribute list. ActivityValidating checks the
 * session, the bucket name, the MFA codes and the header names in turn. It stops at the first
 * failure. ActivityChanging copies the grid rows back into ItemAttribute before the binder saves
 * to args.Parameters.
 */
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Activities.S3;
using BelveNex.Plugins.Amazon.Binders.S3;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.UI.WPF;

using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.S3
{
    [ActivityPresentation(Presents = typeof(SetBucketVersioningActivity), AutowireBinder = true)]
    public partial class SetBucketVersioningEditor
    {
        public SetBucketVersioningEditor()
        {
            InitializeComponent();
            itemDataGrid.ParentPropertyPane = this;
            ActivityChanged += SetBucketVersioningEditor_ActivityChanged;
            ActivityChanging += SetBucketVersioningEditor_ActivityChanging;
            ActivityValidating += SetBucketVersioningEditor_ActivityValidating;
        }

        void SetBucketVersioningEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starting as invalid means every early return below leaves the step rejected; only
            // reaching the end accepts it.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtBucketName, !string.IsNullOrEmpty(txtBucketName.Text), R.ErrorS3MissingBucketName))
                return;

            // The MFA codes are required only where an MFA delete setting is chosen in its combo box.
            if (!Validate(txtSetVersionMfaCodes, string.IsNullOrEmpty(cmbEnableMFC.Text) || !string.IsNullOrEmpty(txtSetVersionMfaCodes.Text), R.ErrorS3MissingMFACodes))
                return;

            if (itemDataGrid.NameValueList.Count >= 0)
            {
                // The first row with an empty name is reported through ValidatePlain with a false
                // condition, and a false result ends validation there. Rows with names pass
                // untouched.
                foreach (var hdr in itemDataGrid.NameValueList)
                {
                    if (string.IsNullOrEmpty(hdr.Name))
                    {
                        if (!ValidatePlain(itemDataGrid, false, R.SpecifyHeaderName))
                            return;
                    }
                }
            }
            args.IsValid = true;
        }


        void SetBucketVersioningEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session settings are saved before the binder writes its values into args.Parameters.
            sessionCtrl.Save();

            // Clearing first makes ItemAttribute an exact copy of the grid. Rows deleted in the
            // grid are not kept from an earlier save.
            Binder.ItemAttribute.Clear();
            foreach (var header in itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(header);

            Binder.Save(args.Parameters, this);
        }

        void SetBucketVersioningEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Setting Binder assigns DataContext, so this must come before any read of
            // Binder.ItemAttribute below.
            Binder = args.Binder as SetBucketVersioningBinder;

            sessionCtrl.Load();

            // Emptied first, so a step with no saved headers shows none of another step's rows.
            itemDataGrid.Reset();
            if (Binder.ItemAttribute.Count > 0)
            {
                foreach (var header in Binder.ItemAttribute)
                    itemDataGrid.NameValueList.Add(header);
            }

            // The bucket section is opened each time a step is loaded.
            bucketExpander.IsExpanded = true;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the ActivityPropertyPane's DataContext
        /// </summary>
        public SetBucketVersioningBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another type throws InvalidCastException,
                // while a null DataContext gives null.
                return (SetBucketVersioningBinder)DataContext;
            }

            set
            {
                DataContext = value;
            }
        }

        #endregion
    }
}
