/*
 * Holds the field values of the S3 editors, with each binder adding its fields to SessionBinder.
 * Every binder here except CreateSessionBinder and EndSessionBinder carries an ItemAttribute list
 * of Header rows, and CopyObject and PutObject also carry MetaData rows. All of these lists are
 * built empty by their initializers, so a binder from Activator.CreateInstance has lists but null
 * strings and false flags. Choices between sources are bool flags that sit beside the fields of
 * every choice, and timeouts, key counts and markers are held as text.
 */
using System.Collections.Generic;
using BelveNex.Plugins.Amazon.Constructs;
using BelveNex.Plugins.Amazon.Constructs.S3;

namespace BelveNex.Plugins.Amazon.Binders.S3
{
    public class CopyObjectBinder : SessionBinder
    {
        /// <summary>
        /// Each new binder gets its own empty lists from these initializers, so rows added to one
        /// binder's list never appear in another's.
        /// </summary>
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public List<MetaData> MetaDataAttribute { get; set; } = new List<MetaData>();
        public string ObjectBucketName { get; set; }
        public string ObjectKeyName { get; set; }
        public string DestinationBucket { get; set; }
        public string DestinationKey { get; set; }
        public string CopyObjectACL { get; set; }
        public string Directive { get; set; }
        public string SourceVersionId { get; set; }
        /// <summary>
        /// CopyTimeout is text, so a value of 30 is stored as "30" with no parse or range check
        /// here.
        /// </summary>
        public string CopyTimeout { get; set; }
        public string CopyObjectDataset { get; set; }
        /// <summary>
        /// IfNewerThan and IfOlderThan are separate flags, both false on a new binder, and nothing
        /// here stops both from being true at once. The same pair appears on DeleteObject,
        /// GetObject and PutObject.
        /// </summary>
        public bool IfNewerThan { get; set; }
        public bool IfOlderThan { get; set; }
    }

    public class CreateBucketBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string BucketName { get; set; }
        public string BucketRegion { get; set; }
    }

    /// <summary>The session fields come from SessionBinder; the secrets are copied in by the editor.</summary>
    public class CreateSessionBinder : SessionBinder
    {
        /// <summary>
        /// Protocol is the only field this binder adds, and unlike the S3 binders with request
        /// fields it has no ItemAttribute list.
        /// </summary>
        public string Protocol { get; set; }
    }

    public class DeleteBucketBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string BucketName { get; set; }
    }

    public class DeleteObjectBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string ObjectBucketName { get; set; }
        public string ObjectKeyName { get; set; }
        public string GetVersionID { get; set; }
        /// <summary>
        /// ObjectMFACodes is kept as a single string with no format check here.
        /// </summary>
        public string ObjectMFACodes { get; set; }
        public bool IfNewerThan { get; set; }
        public bool IfOlderThan { get; set; }
    }

    /// <summary>Its one field, the session to end, is SessionBinder's SessionName.</summary>
    public class EndSessionBinder : SessionBinder
    {
    }

    public class GetACLBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string ACLBucketName { get; set; }
        public string ACLKeyName { get; set; }
        public string ACLVersionID { get; set; }
        public string GetACLDataset { get; set; }
    }

    public class GetBucketLocationBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string BucketName { get; set; }
        public string BucketVariable { get; set; }
    }

    public class GetBucketVersioningBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string BucketName { get; set; }
        public string BucketVariable { get; set; }
    }

    public class GetObjectBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string ObjectBucketName { get; set; }
        public string ObjectKeyName { get; set; }
        /// <summary>True stores the object in a local file, false in a variable.</summary>
        public bool IsStoreFile { get; set; }
        public string GetLocalFile { get; set; }
        /// <summary>
        /// GetLocalFile and GetVariable are both kept whichever way IsStoreFile is set, and nothing
        /// here clears the one it does not select.
        /// </summary>
        public string GetVariable { get; set; }
        public string GetVersionID { get; set; }
        public string GetObjectDataset { get; set; }
        public bool IfNewerThan { get; set; }
        public bool IfOlderThan { get; set; }
        public bool OverwriteIfExist { get; set; }
    }

    public class GetPresignedURLBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        /// <summary>The expiry, copied from the date-time control by the editor.</summary>
        public string Expression { get; set; }
        public string ObjectBucketName { get; set; }
        public string ObjectKeyName { get; set; }
        /// <summary>
        /// GetURLProtocol and Verb are free text here, and nothing limits them to a fixed set of
        /// values.
        /// </summary>
        public string GetURLProtocol { get; set; }
        public string Verb { get; set; }
        public string GetURLVariable { get; set; }
    }

    public class ListBucketsBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string BucketDataset { get; set; }
    }

    public class ListObjectsBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string ObjectBucketName { get; set; }
        public string NextKeyMarker { get; set; }
        public string GetObjectsDataset { get; set; }
        public string Prefix { get; set; }
        public string Marker { get; set; }
        /// <summary>
        /// MaxKeys and the markers are text, so a limit of 1000 is stored as "1000" with no check
        /// here.
        /// </summary>
        public string MaxKeys { get; set; }
        public string Delimiter { get; set; }
    }

    public class ListVersionsBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string ObjectBucketName { get; set; }
        public string GetObjectsDataset { get; set; }
        public string NextKeyMarker { get; set; }
        public string NextVersionIdMarker { get; set; }
        public string Prefix { get; set; }
        public string Marker { get; set; }
        public string MaxKeys { get; set; }
        public string Delimiter { get; set; }
        /// <summary>
        /// This binder has all of ListObjectsBinder's fields plus NextVersionIdMarker and
        /// VersionIdMarker, yet the two share no base beyond SessionBinder.
        /// </summary>
        public string VersionIdMarker { get; set; }
    }

    public class PutObjectBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public List<MetaData> MetaDataAttribute { get; set; } = new List<MetaData>();
        /// <summary>True uploads a local file, false a string.</summary>
        public bool IsFile { get; set; }
        public string PutLocalFile { get; set; }
        /// <summary>
        /// PutLocalFile and PutString are both kept whichever way IsFile is set, and nothing here
        /// clears the one it does not select.
        /// </summary>
        public string PutString { get; set; }
        public string PutObjectBucketName { get; set; }
        public string PutObjectKeyName { get; set; }
        /// <summary>
        /// The ACL field is named CopyObjectACL here, as it is on CopyObjectBinder, so code that
        /// reads either binder uses that one name.
        /// </summary>
        public string CopyObjectACL { get; set; }
        public string PutTimeout { get; set; }
        public string AWSStorageClass { get; set; }
        public string AWSServerSideEncryption { get; set; }
        public string MD5Digest { get; set; }
        public string ContentType { get; set; }
        /// <summary>
        /// GenerateMD5Digest sits beside the typed MD5Digest, and both are kept regardless of which
        /// one applies.
        /// </summary>
        public bool GenerateMD5Digest { get; set; }
        public string PutObjectDataset { get; set; }
        public bool IfNewerThan { get; set; }
        public bool IfOlderThan { get; set; }
    }

    public class SetACLBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public List<S3ACLConstruct> ACLListAttribute { get; set; } = new List<S3ACLConstruct>();
        public string ACLBucketName { get; set; }
        public string ACLKeyName { get; set; }
        public string ACLVersionID { get; set; }
        /// <summary>True uses the owner and grant list, false a canned ACL.</summary>
        public bool IsAccessControlList { get; set; }
        /// <summary>
        /// ACL holds the canned choice, while OwnerID, DisplayName and ACLListAttribute hold the
        /// explicit one; all are kept whichever way IsAccessControlList is set.
        /// </summary>
        public string ACL { get; set; }
        public string OwnerID { get; set; }
        public string DisplayName { get; set; }
    }

    public class SetBucketVersioningBinder : SessionBinder
    {
        public List<Header> ItemAttribute { get; set; } = new List<Header>();
        public string BucketName { get; set; }
        public string BucketVersion { get; set; }
        /// <summary>
        /// EnableMFC and BucketVersion are strings rather than flags, so their values are free text
        /// with no check here.
        /// </summary>
        public string EnableMFC { get; set; }
        public string SetVersionMfaCodes { get; set; }
    }
}
