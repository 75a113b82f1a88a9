/*
 * Edits a CreateSecurityGroupActivity in a WPF property pane. ActivityChanged binds the event's
 * binder as DataContext and loads the session control. ActivityValidating accepts the activity
 * only with a valid session and two filled text boxes. ActivityChanging saves the session control
 * before the binder stores the values into the parameters.
 */
using BelveNex.Plugins.Amazon.Activities.RDS;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Binders.RDS;
using BelveNex.Plugins.UI.WPF.Controls;
using BelveNex.Plugins.Amazon.Binders;
using R = BelveNex.Resources.Plugins.Amazon.R;

namespace BelveNex.Plugins.Amazon.UI.Activities.RDS
{
    /// <summary>
    /// Interaction logic for CreateSecurityGroupEditor.xaml
    /// </summary>
    [ActivityPresentation(
       Presents = typeof(CreateSecurityGroupActivity), AutowireBinder = true)]
    public partial class CreateSecurityGroupEditor : BelveNex.Plugins.UI.WPF.ActivityPropertyPane
    {
        public CreateSecurityGroupEditor()
        {
            // Builds the named controls from the XAML before the handlers that use them are
            // subscribed.
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(CreateSecurityGroupEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(CreateSecurityGroupEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(CreateSecurityGroupEditor_ActivityValidating);
        }
        public CreateSecurityGroupBinder Binder
        {
            get
            {
                return (CreateSecurityGroupBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void CreateSecurityGroupEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid. The checks run in order and stop at the first failure, so at
            // most one error is raised per validation.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            if (!Validate(txtCreateGroupName, !string.IsNullOrEmpty(txtCreateGroupName.Text), R.ErrorRDSMissingSecurityGroup))
                return;
            // A description is required as well as a name; text made only of spaces still counts
            // as present.
            if (!Validate(txtGroupDesc, !string.IsNullOrEmpty(txtGroupDesc.Text), R.ErrorRDSMissingSecurityGroupDescription))
                return;

            args.IsValid = true;

        }
        void CreateSecurityGroupEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }


        void CreateSecurityGroupEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateSecurityGroupBinder;
            sessionCtrl.Load();
            securityExpander.IsExpanded = true;
        }
    }
}
