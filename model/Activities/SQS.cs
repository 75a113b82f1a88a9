namespace BelveNex.Plugins.Amazon.Activities.SQS
{
    // The SQS activities: each is a step that one editor of src/SQS edits; the designer keeps its parameters.
    public class AddPermissionActivity : Activity { }
    public class ChangeMessageVisibilityActivity : Activity { }
    public class CreateQueueActivity : Activity { }
    public class CreateSessionActivity : Activity { }
    public class DeleteMessageActivity : Activity { }
    public class DeleteQueueActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class GetQueueAttributesActivity : Activity { }
    public class ListQueuesActivity : Activity { }
    public class ReceiveMessageActivity : Activity { }
    public class RemovePermissionActivity : Activity { }
    public class SendMessageActivity : Activity { }
    public class SetQueueAttributesActivity : Activity { }
}
