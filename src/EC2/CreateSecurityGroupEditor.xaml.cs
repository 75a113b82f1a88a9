/*
 * Backs the property pane for CreateSecurityGroupActivity, keeping a CreateSecurityGroupBinder as
 * its DataContext. The constructor wires three handlers: a newly shown activity sets the binder
 * and loads sessionCtrl, a change saves sessionCtrl and then the binder into the event's
 * parameters, and validation requires a group name and a description.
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
    /// Interaction logic for CreateSecurityGroupEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateSecurityGroupActivity), AutowireBinder = true)]
    public partial class CreateSecurityGroupEditor : ActivityPropertyPane
    {
        public CreateSecurityGroupEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(CreateSecurityGroupEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(CreateSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(CreateSecurityGroupEditor_ActivityValidating);
        }

        #region IDataSourceBinder Members

        public CreateSecurityGroupBinder Binder
        {
            set
            {
                this.DataContext = value;
            }

            get
            {
                return (CreateSecurityGroupBinder)this.DataContext;
            }
        }

        void CreateSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Stays false if sessionCtrl.Validate or either Validate call fails; the checks run in
            // order, so an empty group name is reported and the description is not examined.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;

            if (!Validate(txtSecurityGroup, !string.IsNullOrEmpty(txtSecurityGroup.Text), R.ErrorRDSMissingEC2SecurityGroup)) return;

            if (!Validate(txtSecurityDesc, !string.IsNullOrEmpty(txtSecurityDesc.Text), R.ErrorEC2MissingSecurityGroupDescription)) return;

            args.IsValid = true;
        }


        void CreateSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void CreateSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of any other type becomes null through the as cast; the binder is set
            // before sessionCtrl.Load runs.
            Binder = args.Binder as CreateSecurityGroupBinder;
            this.sessionCtrl.Load();

            // Opens securityExpander each time an activity is shown.
            this.securityExpander.IsExpanded = true;
        }

        #endregion

    }
}
