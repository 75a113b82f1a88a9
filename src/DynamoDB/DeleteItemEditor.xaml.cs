/*
 * Edits a delete-item activity with the same load, save and validate cycle as the other DynamoDB
 * editors. The activity's binder becomes the DataContext, and the session control is loaded on
 * change and saved before the binder writes to the event's parameters. Validation requires a table
 * name and a hash value.
 */
namespace BelveNex.Plugins.Amazon.UI.Activities.DynamoDB
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    using BelveNex.Plugins;
    using BelveNex.Plugins.Amazon.Activities.SES;
    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;

    using R = BelveNex.Resources.Plugins.Amazon.R;
    using BelveNex.Plugins.Amazon.Binders.DynamoDB;
    using BelveNex.Plugins.Amazon.Activities.DynamoDB;

    /// <summary>
    /// Interaction logic for DeleteItemEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteItemActivity), AutowireBinder = true)]
    public partial class DeleteItemEditor : ActivityPropertyPane
    {
        public DeleteItemEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += DeleteItemEditor_ActivityChanged;
            this.ActivityChanging += DeleteItemEditor_ActivityChanging;
            this.ActivityValidating += DeleteItemEditor_ActivityValidating;
        }

        public DeleteItemBinder Binder
        {
            get { return (DeleteItemBinder)DataContext; }
            set { DataContext = value; }
        }

        private void DeleteItemEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Left false unless the session control, table name and hash all pass, checked in that
            // order with the first failure ending the method.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            // Only emptiness is checked; whitespace-only text passes.
            if (!this.Validate(txtTable, !String.IsNullOrEmpty(txtTable.Text), R.ErrorDynamoDBMissingTableName)) return;
            if (!this.Validate(txtHash, !String.IsNullOrEmpty(txtHash.Text), R.ErrorDynamoDBMissingHash)) return;
            
            args.IsValid = true;
        }
        private void DeleteItemEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }
        private void DeleteItemEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Rebinding DataContext here points the XAML bindings at the newly loaded activity's
            // binder.
            Binder = args.Binder as DeleteItemBinder;
            sessionCtrl.Load();
            tableExpander.IsExpanded = true;
            expConnection.IsExpanded = true;
        }
    }
}
