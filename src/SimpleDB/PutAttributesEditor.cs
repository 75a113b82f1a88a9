/*
 * Edits a PutAttributesActivity whose attributes live in an editable grid, while the binder holds
 * the saved copy. On load, the binder becomes the DataContext, the session control loads, and the
 * grid is refilled from the binder's ItemAttribute list. On change, that list is rebuilt from the
 * grid before the binder saves into the event parameters. Validation needs a session, a domain
 * name, an item name, and at least one grid row. When the binder is conditional, it also needs an
 * attribute name, plus a value if IsExist is set.
 */
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins.Amazon.Activities.SimpleDB;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI.Activities;
using BelveNex.Plugins.Amazon.Binders.SimpleDB;
using BelveNex.Plugins.Amazon.Data;

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
	/// <summary>
	/// Interaction logic for PutAttributesEditor.xaml
	/// </summary>
	[ActivityPresentation(AutowireBinder = true, Presents = typeof(PutAttributesActivity))]
	public partial class PutAttributesEditor : ActivityPropertyPane
	{
		public PutAttributesEditor()
		{
			InitializeComponent();
			// Set after InitializeComponent, because only then does fieldGridControl exist; it
			// gives the grid a reference back to this pane.
			fieldGridControl.ParentPropertyPane = this;

			base.ActivityChanged += new ActivityChangedEventHandler(PutAttributesEditor_ActivityChanged);
			base.ActivityChanging += new ActivityChangingEventHandler(PutAttributesEditor_ActivityChanging);
			base.ActivityValidating += new ActivityValidateEventHandler(PutAttributesEditor_ActivityValidating);
		}

		public PutAttributesBinder Binder
		{
			// The explicit cast throws if DataContext holds another type.
			get { return (PutAttributesBinder)DataContext; }
			set
			{
				DataContext = value;
			}
		}

		void PutAttributesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid, so any failed check below returns with IsValid still false.
			args.IsValid = false;
			if (!sessionCtrl.Validate(this)) return;
			if (!Validate(txtDataDomainName, !string.IsNullOrEmpty(txtDataDomainName.Text), R.ErrorSimpleDBMissngDomainName)) return;
			if (!Validate(txtDataItemName, !string.IsNullOrEmpty(txtDataItemName.Text), R.ErrorSimpleDBMissngItemName)) return;
			// An empty grid always fails, because ValidatePlain is passed false as its condition.
			if (fieldGridControl.NameValueList.Count == 0)
			{
				if (!ValidatePlain(fieldGridControl, false, R.EmptyAttribute)) return;
			}
			// Example: IsCondition true and IsExist false requires only txtAttrName; with both
			// true, txtAttrValue is required as well.
			if (Binder.IsCondition)
			{
				if (!Validate(txtAttrName, !string.IsNullOrEmpty(txtAttrName.Text), R.ErrorSimpleDBMissingAttributeName)) return;
				if (Binder.IsExist)
				{
					if (!Validate(txtAttrValue, !string.IsNullOrEmpty(txtAttrValue.Text), R.ErrorSimpleDBMissingAttributeValue)) return;
				}
			}
			args.IsValid = true;
		}

		void PutAttributesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			sessionCtrl.Save();
			// Clearing first makes ItemAttribute hold exactly the grid's rows in grid order, so
			// repeated saves do not add duplicates.
			Binder.ItemAttribute.Clear();
			foreach (Attribute attribute in fieldGridControl.NameValueList)
				Binder.ItemAttribute.Add(attribute);
			Binder.Save(args.Parameters, this);
		}

		void PutAttributesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			Binder = args.Binder as PutAttributesBinder;
			sessionCtrl.Load();
			// The grid is emptied first, so it shows this activity's attributes alone.
			fieldGridControl.Reset();
			// An empty ItemAttribute leaves the grid empty after Reset.
			if (Binder.ItemAttribute.Count > 0)
			{
				foreach (Attribute attrib in Binder.ItemAttribute)
					fieldGridControl.NameValueList.Add(attrib);
			}
			dataExpander.IsExpanded = true;
		}
	}
}
