namespace BelveNex.Plugins.Amazon.Activities.SES
{
    // The SES activities: each is a step that one editor of src/SES edits; the designer keeps its parameters.
    public class CreateSessionActivity : Activity { }
    public class DeleteIdentityActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class ListIdentitiesActivity : Activity { }
    public class SendEmailActivity : Activity { }
    public class SendEmailStatisticsActivity : Activity { }
    public class VerifyIdentityActivity : Activity { }
}
