/*
 * Property pane for a SimpleDB delete-attributes activity. On selection it loads the binder and
 * the session control, empties the attribute grid and refills it from the binder's ItemAttribute
 * list. On change it copies the grid back into that list before the binder saves. Validation needs
 * a session, a domain name and an item name, plus an attribute name and possibly a value when the
 * binder's condition flags are set.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI;
using BelveNex.Plugins.Amazon.Activities.SimpleDB;
using BelveNex.Plugins.Amazon.Binders.SimpleDB;
using Attribute = BelveNex.Plugins.Amazon.Data.Attribute;

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
    /// <summary>
    /// Interaction logic for DeleteAttributesEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteAttributesActivity), AutowireBinder = true)]
    public partial class DeleteAttributesEditor : ActivityPropertyPane
    {
        public DeleteAttributesEditor()
        {
            InitializeComponent();
            fieldGridControl.ParentPropertyPane = this;
            this.ActivityChanged += new ActivityChangedEventHandler(DeleteAttributesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(DeleteAttributesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DeleteAttributesEditor_ActivityValidating); 
        }

        #region Properties
        public DeleteAttributesBinder Binder
        {
            get { return (DeleteAttributesBinder)DataContext; }
            set { DataContext = value; }
        }
        #endregion

        #region Events
        private void DeleteAttributesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // The session control is checked first, and a failure there skips the domain and item
            // checks.
            if (!sessionCtrl.Validate(this)) return;
            if (!Validate(txtDataDomainName, !string.IsNullOrEmpty(txtDataDomainName.Text), R.ErrorSimpleDBMissngDomainName)) return;
            if (!Validate(txtDataItemName, !string.IsNullOrEmpty(txtDataItemName.Text), R.ErrorSimpleDBMissngItemName)) return;
            // Attribute checks apply only when IsCondition is set. With IsCondition true and
            // IsExist false, an attribute name is required but an empty value still passes.
            if (Binder.IsCondition)
            {
                if (!Validate(txtAttrName, !string.IsNullOrEmpty(txtAttrName.Text), R.ErrorSimpleDBMissingAttributeName)) return;
                if (Binder.IsExist)
                    if (!Validate(txtAttrValue, !string.IsNullOrEmpty(txtAttrValue.Text), R.ErrorSimpleDBMissingAttributeValue)) return;
            }
            args.IsValid = true;
        }

        private void DeleteAttributesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Clearing first makes the binder's list an exact copy of the grid. Without it, each
            // save would append the grid's rows again and duplicate attributes.
            Binder.ItemAttribute.Clear();
            foreach (Attribute aAttr in fieldGridControl.NameValueList) Binder.ItemAttribute.Add(aAttr);
            Binder.Save(args.Parameters, this);
        }

        private void DeleteAttributesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteAttributesBinder;
            sessionCtrl.Load();
            // This is the reverse of the copy in ActivityChanging, so the emptied grid shows the
            // attributes saved with the step.
            fieldGridControl.Reset();
            // An empty saved list leaves the grid as Reset left it.
            if (Binder.ItemAttribute.Count > 0)
            {
                foreach (Attribute aAttr in Binder.ItemAttribute)
                    fieldGridControl.NameValueList.Add(aAttr);
            }
            dataExpander.IsExpanded = true;
        }
        #endregion



    }
}
