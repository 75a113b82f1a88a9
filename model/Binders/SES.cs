/*
 * The SES binders hold the fields of the SES editors on top of SessionBinder. The using line
 * brings in the Data namespace for VerifyIdentityBinder's IdentityType. Strings start null and
 * flags false on a new binder, and nothing here checks an address or converts a value.
 */
using BelveNex.Plugins.Amazon.Data;

namespace BelveNex.Plugins.Amazon.Binders.SES
{
    public class DeleteIdentityBinder : SessionBinder
    {
        public string Identity { get; set; }
    }

    public class ListIdentitiesBinder : SessionBinder
    {
        public string ResultDataset { get; set; }
    }

    /// <summary>Attachments and CustomHeaders hold the editor's grid rows as ';'-joined text.</summary>
    public class SendEmailBinder : SessionBinder
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsHtml { get; set; }
        /// <summary>
        /// Body and BodyFile are both kept whichever way IsBodyFile is set, and nothing here clears
        /// the one it does not select.
        /// </summary>
        public bool IsBodyFile { get; set; }
        public string BodyFile { get; set; }
        public string ResultVariable { get; set; }
        public string Cc { get; set; }
        public string ReplyTo { get; set; }
        public string Bcc { get; set; }
        public string XMailer { get; set; }
        /// <summary>
        /// Importance and Sensitivity are free text here, with no check against a fixed set of
        /// values.
        /// </summary>
        public string Importance { get; set; }
        public string Sensitivity { get; set; }
        public bool ReadReceipt { get; set; }
        public string Attachments { get; set; }
        public string CustomHeaders { get; set; }
    }

    public class SendEmailStatisticsBinder : SessionBinder
    {
        public string ResultDataset { get; set; }
        public string StatisticsDataset { get; set; }
    }

    public class VerifyIdentityBinder : SessionBinder
    {
        public IdentityType IdentityType { get; set; }
        public string Identity { get; set; }
        public string ResultVariable { get; set; }
    }
}
