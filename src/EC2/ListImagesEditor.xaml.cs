using System.Windows;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.Amazon.Binders.EC2;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    /// <summary>
    /// Interaction logic for ListImagesEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(Amazon.Activities.EC2.ListImagesActivity), AutowireBinder = true)]
    public partial class ListImagesEditor : ActivityPropertyPane
    {
        #region Constructors...

        public ListImagesEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(ListImagesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListImagesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListImagesEditor_ActivityValidating);
        }

        #endregion

        #region Public Properties...

        public ListImagesBinder Binder
        {
            get { return (ListImagesBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Private Methods...

        /// <summary>
        /// Handles the ActivityValidating event of the ListImagesEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityValidateEventArgs"/> instance containing the event data.</param>
        void ListImagesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that any early return leaves the step invalid.
            args.IsValid = false;
            // Session fields are checked before the dataset, so their errors are reported first.
            if (!this.sessionCtrl.Validate(this)) return;
            // Only the dataset name is required. Image ID, executable-by and owner are not checked
            // and may be left empty.
            if (Validate(this.txtImageDataset, !string.IsNullOrEmpty(this.txtImageDataset.Text), R.ErrorSimpleDBMissngDomainDataset) == false) return;
            args.IsValid = true;
        }

        /// <summary>
        /// Handles the ActivityChanging event of the ListImagesEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityChangingEventArgs"/> instance containing the event data.</param>
        void ListImagesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control saves before the binder writes into args.Parameters. This is the
            // same order used by the other editors that have a session control.
            this.sessionCtrl.Save();
            this.Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Handles the ActivityChanged event of the ListImagesEditor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="args">The <see cref="BelveNex.Plugins.UI.ActivityChangedEventArgs"/> instance containing the event data.</param>
        void ListImagesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Assigning Binder replaces DataContext, which the child controls inherit. A binder of
            // another type leaves it null, and Save on change then throws.
            this.Binder = args.Binder as ListImagesBinder;
            this.sessionCtrl.Load();
            // Opens the section that holds the required dataset field.
            this.instanceExpander.IsExpanded = true;
        }

        #endregion
    }
}
