/*
 * Edits a create-item activity in a WPF property pane. When an activity is loaded, its binder
 * becomes the DataContext and its saved attributes fill the name/value grid. When the activity is
 * changing, the grid rows are copied back into the binder before the binder saves into the event's
 * parameters. Validation requires the session control to pass and the table text box to be
 * non-empty.
 */
using BelveNex.Plugins;
using BelveNex.Plugins.Amazon.Activities.DynamoDB;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Plugins.Amazon.Binders.DynamoDB;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using System.Windows.Controls;
using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
    /// <summary>
    /// Interaction logic for CreateItemEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateItemActivity), AutowireBinder = true)]
    public partial class CreateItemEditor : ActivityPropertyPane
    {
        public CreateItemEditor()
        {
            // Must come first, because InitializeComponent creates the named controls used on the
            // next lines.
            this.InitializeComponent();
            itemDataGrid.ParentPropertyPane = this;
            this.ActivityChanged += CreateItemEditor_ActivityChanged;
            this.ActivityChanging += CreateItemEditor_ActivityChanging;
            this.ActivityValidating += CreateItemEditor_ActivityValidating;
        }

        public CreateItemBinder Binder
        {
            // Reads cast DataContext, so anything bound there other than a CreateItemBinder makes
            // this getter throw InvalidCastException.
            get { return (CreateItemBinder)DataContext; }
            set { DataContext = value; }
        }

        private void CreateItemEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return below reports failure; only passing every check
            // sets it true.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!this.Validate(txtTable, !string.IsNullOrEmpty(txtTable.Text), R.ErrorDynamoDBMissingTableName)) return;
            args.IsValid = true;
        }
        private void CreateItemEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();

            // The binder's list is replaced, not appended to, so it ends with exactly the grid's
            // rows: 3 saved attributes and 2 grid rows leave 2.
            if (Binder.ItemAttribute.Count > 0) Binder.ItemAttribute.Clear();
            // Naming the element type in foreach casts each row, so a row of any other type would
            // throw InvalidCastException.
            foreach (BelveNex.Plugins.Amazon.Data.Attribute s in itemDataGrid.NameValueList)
                Binder.ItemAttribute.Add(s);

            Binder.Save(args.Parameters, this);
        }
        private void CreateItemEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateItemBinder;
            sessionCtrl.Load();

            // Emptied first, so an activity with no saved attributes shows none of another's rows.
            itemDataGrid.Reset();
            if (Binder.ItemAttribute.Count > 0)
            {
                foreach (var s in Binder.ItemAttribute)
                    itemDataGrid.NameValueList.Add(s);
            }

            tableExpander.IsExpanded = true;
            expConnection.IsExpanded = true;
        }
    }
}
