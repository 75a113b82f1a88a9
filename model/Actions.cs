namespace BelveNex.Plugins.Amazon.Actions
{
    // The toolbox groups of the plug-in's activities, one a service; the presentations give each its icons.
    public class EC2Action { }
    public class S3Action { }
    public class SQSAction { }
    public class SESAction { }
    public class SimpleDBAction { }
    public class DynamoDBAction { }
    public class RDSAction { }
}
