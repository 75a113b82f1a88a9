using System.Text;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.Amazon.Activities.SES;
using BelveNex.Plugins.Amazon.Data;
using BelveNex.Plugins.Amazon.Binders.SES;
using BelveNex.Plugins.Amazon.UI.Controls;
using R = BelveNex.Resources.Plugins.Amazon.R;
using BelveNex.Plugins.UI.WPF;
using BelveNex.Plugins.UI.WPF.Controls;

namespace BelveNex.Plugins.Amazon.UI.Activities.SES
{
    [ActivityPresentation(Presents = typeof(SendEmailActivity), AutowireBinder = true)]
    public partial class SendEmailEditor
    {
        public SendEmailEditor()
        {
            InitializeComponent();
            attachmentGrid.ParentPropertyPane = this;
            headersDataGrid.ParentPropertyPane = this;
            ActivityChanged += SendEmailEditor_ActivityChanged;
            ActivityChanging += SendEmailEditor_ActivityChanging;
            ActivityValidating += SendEmailEditor_ActivityValidating;
        }

        /// <summary>
        /// Starts invalid so any early return leaves it false. Only From and To are required;
        /// subject, body, attachments and the advanced fields may be empty.
        /// </summary>
        void SendEmailEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(txtFrom, !string.IsNullOrEmpty(txtFrom.Text), R.ErrorSESMissingFrom))
                return;

            if (!Validate(txtTo, !string.IsNullOrEmpty(txtTo.Text), R.ErrorSESMissingTo))
                return;

            args.IsValid = true;
        }

        void SendEmailEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();

            // Attachments are stored as one ';'-joined string of names. For example, "a.txt" and
            // "b.pdf" become "a.txt;b.pdf", and TrimEnd drops the final separator. An empty grid
            // gives an empty string, so deleted rows don't come back.
            StringBuilder fileNames = new StringBuilder();
            foreach (AttachFile attachFile in attachmentGrid.AttachmentsCollection)
            {
                fileNames.Append(attachFile.Name + ";");
            }
            Binder.Attachments = fileNames.ToString().TrimEnd(';');

            // Headers are stored flat as name;value pairs. For example, X-A=1 and X-B=2 become
            // "X-A;1;X-B;2". TrimEnd strips every trailing ';', so a last empty value is dropped
            // too. An empty grid gives an empty string.
            StringBuilder headers = new StringBuilder();
            foreach (NameValueData nameValueData in headersDataGrid.NameValueList)
            {
                headers.Append(string.Format("{0};{1};", nameValueData.Name, nameValueData.Value));
            }
            Binder.CustomHeaders = headers.ToString().TrimEnd(';');

            Binder.Save(args.Parameters, this);
        }

        void SendEmailEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Binder must be set first because the steps below read Attachments and CustomHeaders
            // from it.
            Binder = args.Binder as SendEmailBinder;

            // Both grids are emptied first, so they show this step's rows alone.
            attachmentGrid.AttachmentsCollection.Clear();
            headersDataGrid.NameValueList.Clear();
            if (!string.IsNullOrEmpty(Binder.Attachments))
            {
                string[] fileNames = Binder.Attachments.Split(';');
                foreach (string fileName in fileNames)
                {
                    AttachFile attachFile = new AttachFile{Name = fileName};
                    attachmentGrid.AttachmentsCollection.Add(attachFile);
                }
            }

            if (!string.IsNullOrEmpty(Binder.CustomHeaders))
            {
                string[] headers = Binder.CustomHeaders.Split(';');

                // Pieces are read two at a time: a name, then its value. With an odd count, such
                // as "X-A;1;X-B", the last row gets a name and no value.
                for (int i = 0; i < headers.Length; i++)
                {
                    NameValueData nameValueData = new NameValueData();

                    nameValueData.Name = headers[i];
                    // This step plus the loop's own i++ moves i to the next name.
                    i++;
                    if(i != headers.Length)
                    nameValueData.Value = headers[i];

                    headersDataGrid.NameValueList.Add(nameValueData);
                }
            }

            sessionCtrl.Load();

            emailExpander.IsExpanded = true;
        }

        #region Properties

        /// <summary>
        /// Gets or sets the ActivityPropertyPane's DataContext
        /// </summary>
        public SendEmailBinder Binder
        {
            get
            {
                return (SendEmailBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

        
    }
}
