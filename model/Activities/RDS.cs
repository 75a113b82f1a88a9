namespace BelveNex.Plugins.Amazon.Activities.RDS
{
    // The RDS activities: each is a step that one editor of src/RDS edits; the designer keeps its parameters.
    public class AuthorizeSecurityGroupActivity : Activity { }
    public class CreateInstanceActivity : Activity { }
    public class CreateSecurityGroupActivity : Activity { }
    public class CreateSnapShotActivity : Activity { }
    public class DeleteInstanceActivity : Activity { }
    public class DeleteSecurityGroupActivity : Activity { }
    public class DeleteSnapShotActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class ListInstancesActivity : Activity { }
    public class ListSecurityGroupsActivity : Activity { }
    public class ListSnapShotsActivity : Activity { }
    public class ModifyInstanceActivity : Activity { }
    public class RebootInstanceActivity : Activity { }
    public class RevokeSecurityGroupActivity : Activity { }
}
