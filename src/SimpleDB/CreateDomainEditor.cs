/*
 * Edits a CreateDomainActivity in a WPF property pane that the ActivityPresentation attribute
 * binds to that activity type, with its binder autowired. When an activity is selected,
 * ActivityChanged passes in its binder, which becomes the DataContext, and the session control
 * loads. Before the activity changes, the session control saves and then the binder saves into the
 * event's parameters. Validation needs a valid session and a non-empty domain name.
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

namespace BelveNex.Plugins.Amazon.UI.Activities.SimpleDB
{
	/// <summary>
	/// Interaction logic for CreateDomainEditor.xaml
	/// </summary>
	[ActivityPresentation(AutowireBinder = true, Presents = typeof(CreateDomainActivity))]
	public partial class CreateDomainEditor : ActivityPropertyPane
	{
		public CreateDomainEditor()
		{
			// InitializeComponent runs first so the named controls used by the handlers exist
			// before any event can reach them.
			InitializeComponent();
			
			base.ActivityChanged += new ActivityChangedEventHandler(CreateDomainEditor_ActivityChanged);
			base.ActivityChanging += new ActivityChangingEventHandler(CreateDomainEditor_ActivityChanging);
			base.ActivityValidating += new ActivityValidateEventHandler(CreateDomainEditor_ActivityValidating);
		}

		public CreateDomainsBinder Binder
		{
			// The explicit cast throws if DataContext holds another type, and a null DataContext
			// returns null.
			get { return (CreateDomainsBinder)DataContext; }
			set 
			{
				DataContext = value;
			}
		}

		void CreateDomainEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// IsValid starts false, so each early return below leaves the activity invalid and
			// only passing both checks reaches true.
			args.IsValid = false;
			if (!sessionCtrl.Validate(this)) return;
			if (!Validate(txtDomainName, !string.IsNullOrEmpty(txtDomainName.Text), R.ErrorSimpleDBMissngDomainName)) return;
			args.IsValid = true;
		}

		void CreateDomainEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);
		}

		void CreateDomainEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			Binder = args.Binder as CreateDomainsBinder;
			sessionCtrl.Load();
			// The domain section is opened so its fields show as soon as an activity is loaded.
			domainExpander.IsExpanded = true;
		}
	}
}
