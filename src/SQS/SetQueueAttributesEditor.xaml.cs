namespace BelveNex.Plugins.Amazon.UI.Activities.SQS
{
    using BelveNex.Plugins.Amazon.Activities.SQS;
    using BelveNex.Plugins.Amazon.Binders.SQS;
    using BelveNex.Plugins.Amazon.Data;
    using BelveNex.Plugins.Amazon.UI.Controls;
    using BelveNex.Plugins.UI;
    using BelveNex.Plugins.UI.WPF;
    using BelveNex.Plugins.UI.WPF.Controls;
    using BelveNex.Resources.Plugins.Amazon;
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// Interaction logic for SetQueueAttributesEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SetQueueAttributesActivity), AutowireBinder = true)]
    public partial class SetQueueAttributesEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetQueueAttributesEditor "/> class.
        /// </summary>
        public SetQueueAttributesEditor()
        {
            InitializeComponent();
            fieldGridControl.ParentPropertyPane = this;

            ActivityChanged += (sender, args) =>
            {
                // Binder.Attributes is read right below, so a binder of another type, which the
                // as-cast turns into null, throws at once.
                this.Binder = args.Binder as SetQueueAttributeBinder;

                // Copies the stored attributes into the grid's own collection, emptied first. The
                // grid edits that collection, not the binder's.
                fieldGridControl.Reset();
                if (Binder.Attributes.Count > 0)
                {
                    foreach (Attribute attr in this.Binder.Attributes)
                        fieldGridControl.NameValueList.Add(attr);
                }

                //Load Credentials
                sessionCtrl.Load();

                //Open the Queue Section
                queueExpander.IsExpanded = true;
            };

            ActivityChanging += (sender, args) =>
            {
                //Save Credentials
                sessionCtrl.Save();

                // Clearing before refilling makes the binder hold exactly the grid rows, so
                // deleted rows are dropped. This must come before Binder.Save so the saved
                // parameters include the edits.
                this.Binder.Attributes.Clear();
                foreach (var attribute in this.fieldGridControl.NameValueList)
                    Binder.Attributes.Add(attribute);

                Binder.Save(args.Parameters, this);
            };

            ActivityValidating += (sender, args) =>
            {
                // Preset to false so any early return rejects. Attribute rows are not validated.
                args.IsValid = false;

                //Validate the credentials
                if (!sessionCtrl.Validate(this))
                    return;

                //Validate Queue Url
                if (!Validate(txtQueueUrl, !string.IsNullOrEmpty(txtQueueUrl.Text), R.ErrorSQSMissingQueueURL))
                    return;

                args.IsValid = true;
            };
        }

        #region Methods

        /// <summary>
        /// Gets or sets the model bound to the view.
        /// </summary>
        /// <value>The model.</value>
        public SetQueueAttributeBinder Binder
        {
            get { return (SetQueueAttributeBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        #endregion
    }
}
