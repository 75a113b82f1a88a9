/*
 * Backs the property pane for DeleteSecurityGroupActivity, which keeps a DeleteSecurityGroupBinder
 * as its DataContext. Handlers wired in the constructor set the binder and load sessionCtrl when
 * an activity is shown. When the activity changes, they save sessionCtrl and then the binder into
 * the event's parameters. An activity is accepted only when sessionCtrl validates and
 * txtSecurityGroup is not empty.
 */
using System.Windows;
using BelveNex.Plugins;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Resources.Plugins.Amazon;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    /// <summary>
    /// Interaction logic for DeleteSecurityGroupEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeleteSecurityGroupActivity), AutowireBinder = true)]
    public partial class DeleteSecurityGroupEditor : ActivityPropertyPane
    {
        public DeleteSecurityGroupEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(DeleteSecurityGroupEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(DeleteSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(DeleteSecurityGroupEditor_ActivityValidating);
        }

        #region IDataSourceBinder Members

        public DeleteSecurityGroupBinder Binder
        {
            set
            {
                this.DataContext = value;
            }

            get
            {
                // The cast throws if DataContext holds a value of another type; a null DataContext
                // comes back as null.
                return (DeleteSecurityGroupBinder)this.DataContext;
            }
        }

        void DeleteSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Preset to false so both early returns leave the activity invalid.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!Validate(txtSecurityGroup, !string.IsNullOrEmpty(txtSecurityGroup.Text), R.ErrorRDSMissingEC2SecurityGroup)) return;


            args.IsValid = true;
        }


        void DeleteSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // sessionCtrl saves first, then the binder writes its values into args.Parameters.
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void DeleteSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteSecurityGroupBinder;
            this.sessionCtrl.Load();

            this.securityExpander.IsExpanded = true;
        }

        #endregion

    }
}
