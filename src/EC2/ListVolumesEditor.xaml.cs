/*
 * Backs the property pane for ListVolumesActivity. ActivityChanged puts the host's binder into
 * DataContext, loads the session control and opens the volume expander. ActivityValidating
 * succeeds only if the session control validates and txtVolumeDataset is non-empty.
 * ActivityChanging saves the session control, then passes the event's parameters and this pane to
 * the binder's Save.
 */
using BelveNex.Plugins.Amazon.Activities.EC2;
using BelveNex.Plugins.Amazon.Binders.EC2;
using BelveNex.Plugins.Amazon.UI.Controls;
using BelveNex.Resources.Plugins.Amazon;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Resources;

namespace BelveNex.Plugins.Amazon.UI.Activities.EC2
{
    [ActivityPresentation(Presents = typeof(ListVolumesActivity), AutowireBinder = true)]
    public partial class ListVolumesEditor : ActivityPropertyPane
    {
        public ListVolumesEditor()
        {
            // The controls must exist before the handlers attached below can use them, so this
            // call comes first.
            InitializeComponent();

            base.ActivityChanged += new ActivityChangedEventHandler(ListVolumesEditor_ActivityChanged);
            base.ActivityChanging += new ActivityChangingEventHandler(ListVolumesEditor_ActivityChanging);
            base.ActivityValidating += new ActivityValidateEventHandler(ListVolumesEditor_ActivityValidating);
        }
     
        public ListVolumesBinder Binder
        {
            get
            {
                // A null DataContext yields null here, and a DataContext of another type throws on
                // the explicit cast.
                return (ListVolumesBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region events

        private void ListVolumesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Marked invalid first, so a failure in either check returns with IsValid still false.
            args.IsValid = false;
            if (!this.sessionCtrl.Validate(this))
                return;
                        
            // Reached only after the session control validates. A value of only spaces is not
            // empty, so it passes.
            if (!this.Validate(txtVolumeDataset, !string.IsNullOrEmpty(txtVolumeDataset.Text),
                              R.ErrorSimpleDBMissngDomainDataset))
                return;

            args.IsValid = true;
        }

        private void ListVolumesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.sessionCtrl.Save();
            // Binder.Save receives the parameters collection from the event together with this
            // pane.
            Binder.Save(args.Parameters, this);
        }

        private void ListVolumesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast turns a binder of another type into null, and that null is stored as
            // DataContext.
            Binder = args.Binder as ListVolumesBinder;

            this.sessionCtrl.Load();
            this.volumeExpander.IsExpanded = true;
        }
            
        #endregion events
    }
    }
