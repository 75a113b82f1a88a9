/*
 * The S3 steps, like those of the other services, add no members to Activity. Their full names sit
 * under the S3 namespace, so a typed name such as S3.EndSessionActivity picks this class. The bare
 * EndSessionActivity or CreateSessionActivity is also used by other services and can match several
 * panes.
 */
namespace BelveNex.Plugins.Amazon.Activities.S3
{
    // The S3 activities: each is a step that one editor of src/S3 edits; the designer keeps its parameters.
    public class CopyObjectActivity : Activity { }
    public class CreateBucketActivity : Activity { }
    public class CreateSessionActivity : Activity { }
    public class DeleteBucketActivity : Activity { }
    public class DeleteObjectActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class GetAclActivity : Activity { }
    public class GetBucketLocationActivity : Activity { }
    public class GetBucketVersioningActivity : Activity { }
    public class GetObjectActivity : Activity { }
    public class GetPresignedUrlActivity : Activity { }
    public class ListBucketsActivity : Activity { }
    public class ListObjectsActivity : Activity { }
    public class ListVersionsActivity : Activity { }
    public class PutObjectActivity : Activity { }
    public class SetAclActivity : Activity { }
    public class SetBucketVersioningActivity : Activity { }
}
