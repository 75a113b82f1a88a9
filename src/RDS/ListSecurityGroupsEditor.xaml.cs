/*
 * Property pane that edits a list-security-groups activity. Its constructor subscribes three
 * handlers. On load, the activity's binder becomes the data context and the session control loads.
 * On validation, the pane requires a valid session and a non-empty dataset name. On change, the
 * session control saves and then the binder saves into the event's parameters.
 */
using System.Windows;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.Amazon.Binders.RDS;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
    [ActivityPresentation(Presents = typeof(Amazon.Activities.RDS.ListSecurityGroupsActivity), AutowireBinder = true)]
    public partial class ListSecurityGroupsEditor : ActivityPropertyPane
    {
        #region Constructors...

        public ListSecurityGroupsEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(ListSecurityGroupsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ListSecurityGroupsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ListSecurityGroupsEditor_ActivityValidating);
        }

        #endregion

        #region Public Properties...

        /// <summary>
        /// Stored in DataContext, so the XAML bindings read the same object; the getter's cast
        /// throws if DataContext holds another type.
        /// </summary>
        public ListSecurityGroupBinder Binder
        {
            get { return (ListSecurityGroupBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        #endregion

        #region Private Methods...

        void ListSecurityGroupsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that every early return below leaves the activity rejected; only
            // passing both checks reaches the true assignment.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this)) return;
            if (Validate(this.txtSecurityGroupDataset, !string.IsNullOrEmpty(this.txtSecurityGroupDataset.Text), R.ErrorSimpleDBMissngDomainDataset) == false) return;

            args.IsValid = true;
        }

        void ListSecurityGroupsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            this.Binder.Save(args.Parameters, this);
        }

        void ListSecurityGroupsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast gives null if the event carries another binder type, and the session
            // control then loads against that null data context.
            this.Binder = args.Binder as ListSecurityGroupBinder;
            this.sessionCtrl.Load();
            this.securityExpander.IsExpanded = true;
        }

        #endregion
    }
}
