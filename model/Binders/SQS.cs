/*
 * Holds the values each queue editor binds, on top of SessionBinder's connection fields.
 * GenericBinder's Load and Save copy every public read/write property to and from the activity
 * parameter of the same name. Renaming a property therefore changes the key it is saved under and
 * stops any view binding that names it.
 */
using System.Collections.Generic;
using BelveNex.Plugins.Amazon.Data;

namespace BelveNex.Plugins.Amazon.Binders.SQS
{
    // The SQS binders: one per editor of src/SQS, holding one property per bound field.
    public class AddPermissionBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string Label { get; set; }
        public string ActionName { get; set; }
        public string AwsAccount { get; set; }
    }

    public class ChangeMessageBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string ReceiptHandle { get; set; }
        /// <summary>
        /// Kept as text rather than a number, so a typed value or expression is saved as written.
        /// Save writes null if the field was never set.
        /// </summary>
        public string VisibilityTimeout { get; set; }
    }

    public class CreateQueueBinder : SessionBinder
    {
        public string QueueName { get; set; }
        public string QueueVisibilityTimeout { get; set; }
        public string QueueVariable { get; set; }
    }

    public class DeleteMessageBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string ReceiptHandle { get; set; }
    }

    public class DeleteQueueBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
    }

    public class GetQueueAttributeBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string Attributes { get; set; }
        public string VarAttribute { get; set; }
    }

    public class ListQueueBinder : SessionBinder
    {
        public string Prefix { get; set; }
        public string QueueDataset { get; set; }
    }

    public class ReceiveMessageBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string NumMessage { get; set; }
        public string VisibilityTimeOut { get; set; }
        public string Attributes { get; set; }
        public string QueueDataset { get; set; }
    }

    public class RemovePermissionBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string Label { get; set; }
    }

    public class SendMessageBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        public string MessageData { get; set; }
        public string QueueDataset { get; set; }
    }

    public class SetQueueAttributeBinder : SessionBinder
    {
        public string QueueUrl { get; set; }
        /// <summary>
        /// Attribute is the Data row type, since System is not imported. The initializer leaves an
        /// empty list when Load finds no "Attributes" parameter, and Save stores this same list
        /// object.
        /// </summary>
        public List<Attribute> Attributes { get; set; } = new List<Attribute>();
    }
}
