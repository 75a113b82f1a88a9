namespace BelveNex.Plugins.Amazon.Activities.DynamoDB
{
    // The DynamoDB activities: each is a step that one editor of src/DynamoDB edits; the designer keeps its parameters.
    public class CreateItemActivity : Activity { }
    public class CreateSessionActivity : Activity { }
    public class CreateTableActivity : Activity { }
    public class DeleteItemActivity : Activity { }
    public class DeleteTableActivity : Activity { }
    public class DescribeTableActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class GetItemActivity : Activity { }
    public class ListTablesActivity : Activity { }
    public class QueryActivity : Activity { }
    public class ScanActivity : Activity { }
    public class UpdateTableActivity : Activity { }
}
