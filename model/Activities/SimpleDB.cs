namespace BelveNex.Plugins.Amazon.Activities.SimpleDB
{
    // The SimpleDB activities: each is a step that one editor of src/SimpleDB edits; the designer keeps its parameters.
    public class CreateDomainActivity : Activity { }
    public class CreateSessionActivity : Activity { }
    public class DeleteAttributesActivity : Activity { }
    public class DeleteDomainActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class GetAttributesActivity : Activity { }
    public class GetDomainMetaDataActivity : Activity { }
    public class ListDomainsActivity : Activity { }
    public class PutAttributesActivity : Activity { }
    public class QueryActivity : Activity { }
}
