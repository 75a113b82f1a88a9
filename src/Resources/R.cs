/*
 * Supplies the plug-in's fixed texts and its toolbox icons through static properties. Every string
 * property returns a constant literal. Every Icon property calls Load on each read, so each access
 * opens the embedded resource again and returns a new Icon object rather than a cached one. The
 * property name is part of the resource name. For example, ActionEC2 reads
 * "BelveNex.Resources.Plugins.Amazon.ActionEC2.ico", so an icon appears only if the embedded
 * file's logical name matches exactly.
 */
using System.Drawing;

namespace BelveNex.Resources.Plugins.Amazon
{
    /// <summary>
    /// The plug-in's resources: the messages and labels its editors show, and the toolbox icons,
    /// each read from the blank placeholder .ico embedded beside this file.
    /// </summary>
    public static class R
    {
        /// <summary>
        /// These seven icons differ only in the name passed to Load. Adding an icon needs both a
        /// property here and an embedded .ico with the matching name. Reading one of them twice
        /// builds two separate icons, so a caller should keep the value it got rather than reading
        /// the property in a loop.
        /// </summary>
        public static Icon ActionEC2 => Load("ActionEC2");
        public static Icon ActionS3 => Load("ActionS3");
        public static Icon ActionSQS => Load("ActionSQS");
        public static Icon ActionSES => Load("ActionSES");
        public static Icon ActionSimpledb => Load("ActionSimpledb");
        public static Icon ActionDynamodb => Load("ActionDynamodb");
        public static Icon ActionRDS => Load("ActionRDS");

        /// <summary>
        /// Labels for the EC2 availability-zone choices, with a "No preference" entry first. Each
        /// label's text is the zone name itself, so changing a value changes what is shown.
        /// </summary>
        public static string ActivityEC2NoPreference => "No preference";
        public static string ActivityEC2Useast1a => "us-east-1a";
        public static string ActivityEC2Useast1b => "us-east-1b";
        public static string ActivityEC2Useast1c => "us-east-1c";
        /// <summary>
        /// The name ends in P, but the value has no P; the text shown is "us-east-1d".
        /// </summary>
        public static string ActivityEC2Useast1dP => "us-east-1d";
        public static string ActivityEC2Useast1e => "us-east-1e";
        /// <summary>
        /// Message text asking for at least one attribute row, for an editor that holds an
        /// attribute list.
        /// </summary>
        public static string EmptyAttribute => "Add at least one attribute.";
        /// <summary>
        /// Labels for machine-image choices; each value is the same identifier that its property
        /// name spells.
        /// </summary>
        public static string EnumLabelami22b0534b => "ami-22b0534b";
        public static string EnumLabelami2bc32f42 => "ami-2bc32f42";
        public static string EnumLabelami2cb05345 => "ami-2cb05345";
        public static string EnumLabelami45c22e2c => "ami-45c22e2c";
        public static string EnumLabelami69c32f00 => "ami-69c32f00";
        public static string EnumLabelami84db39ed => "ami-84db39ed";
        public static string EnumLabelami86db39ef => "ami-86db39ef";
        public static string EnumLabelamib232d0db => "ami-b232d0db";
        public static string EnumLabelamicdc22ea4 => "ami-cdc22ea4";
        /// <summary>
        /// Labels for instance-type choices; the property name drops the dot that the shown value
        /// keeps, for example EnumLabelm1small is "m1.small".
        /// </summary>
        public static string EnumLabelc1medium => "c1.medium";
        public static string EnumLabelc1xlarge => "c1.xlarge";
        public static string EnumLabelm1large => "m1.large";
        public static string EnumLabelm1small => "m1.small";
        public static string EnumLabelm1xlarge => "m1.xlarge";
        public static string EnumLabelm22xlarge => "m2.2xlarge";
        public static string EnumLabelm24xlarge => "m2.4xlarge";
        public static string EnumLabelm2xlarge => "m2.xlarge";
        /// <summary>
        /// The Error properties hold the texts for failed input checks, one per field. They are
        /// grouped by service through the name prefix (DynamoDB, EC2, RDS, S3, SES, SQS, SimpleDB).
        /// Each property name is public, so renaming one breaks any code that reads it.
        /// </summary>
        public static string ErrorDynamoDBMissingHash => "Enter the hash key value.";
        public static string ErrorDynamoDBMissingTableName => "Enter the table name.";
        public static string ErrorEC2MisingKeyPairName => "Enter the key pair name.";
        public static string ErrorEC2MisingMachineImageID => "Enter the machine image ID.";
        /// <summary>
        /// This text is the same as ErrorRDSMissingAvailabilityZone. The two are kept as separate
        /// properties, so either can change without touching the other.
        /// </summary>
        public static string ErrorEC2MissingAvailabilityZone => "Choose the availability zone.";
        public static string ErrorEC2MissingDevice => "Enter the device name.";
        public static string ErrorEC2MissingEC2SecurityGroup => "Enter the security group name.";
        public static string ErrorEC2MissingFromPort => "Enter the first port of the range.";
        public static string ErrorEC2MissingKeyPairFile => "Enter the key pair file.";
        public static string ErrorEC2MissingNumberOfInstances => "Enter the number of instances.";
        public static string ErrorEC2MissingPublicIP => "Enter the public IP address.";
        public static string ErrorEC2MissingSecurityGroup => "Enter the security group.";
        public static string ErrorEC2MissingSecurityGroupDescription => "Enter the security group description.";
        public static string ErrorEC2MissingSnapShotOwner => "Enter the snapshot owner.";
        public static string ErrorEC2MissingSourceSecurityGroup => "Enter the source security group name.";
        public static string ErrorEC2MissingSourceSecurityGroupOwnerID => "Enter the source security group owner ID.";
        public static string ErrorEC2MissingToPort => "Enter the last port of the range.";
        public static string ErrorEC2MissingUserId => "Enter the user ID.";
        public static string ErrorEC2MissingVolumeID => "Enter the volume ID.";
        public static string ErrorEC2MissingVolumeSize => "Enter the volume size.";
        public static string ErrorRDSMissingAvailabilityZone => "Choose the availability zone.";
        public static string ErrorRDSMissingCIDRIP => "Enter the CIDR IP range.";
        public static string ErrorRDSMissingDatabaseSize => "Enter the allocated storage.";
        public static string ErrorRDSMissingEC2OwnerID => "Enter the EC2 security group owner ID.";
        public static string ErrorRDSMissingEC2SecurityGroup => "Enter the EC2 security group name.";
        public static string ErrorRDSMissingFinalSnapShotIdentifier => "Enter the final snapshot identifier.";
        public static string ErrorRDSMissingInstanceID => "Enter the instance ID.";
        public static string ErrorRDSMissingInstanceType => "Choose the instance type.";
        public static string ErrorRDSMissingMasterPassword => "Enter the master user password.";
        public static string ErrorRDSMissingMasterUserName => "Enter the master user name.";
        public static string ErrorRDSMissingPort => "Enter the port.";
        public static string ErrorRDSMissingSecurityGroup => "Enter the DB security group name.";
        public static string ErrorRDSMissingSecurityGroupDescription => "Enter the DB security group description.";
        public static string ErrorRDSMissingSnapshotID => "Enter the snapshot identifier.";
        /// <summary>
        /// This text is the same as ErrorSQSMissingBelvenexVariable; each service keeps its own
        /// property.
        /// </summary>
        public static string ErrorS3MissingBelvenexVariable => "Choose the variable for the result.";
        public static string ErrorS3MissingBucketName => "Enter the bucket name.";
        public static string ErrorS3MissingDestinationBucketName => "Enter the destination bucket name.";
        public static string ErrorS3MissingDestinationFile => "Enter the destination file.";
        public static string ErrorS3MissingDisplayName => "Enter the display name.";
        public static string ErrorS3MissingKeyName => "Enter the key name.";
        public static string ErrorS3MissingMFACodes => "Enter the MFA codes.";
        public static string ErrorS3MissingOwnerID => "Enter the owner ID.";
        public static string ErrorS3MissingSourceData => "Enter the data to store.";
        public static string ErrorS3MissingSourceFile => "Enter the source file.";
        public static string ErrorS3MissingTimeout => "Enter the timeout.";
        public static string ErrorSESMissingFrom => "Enter the sender's address.";
        public static string ErrorSESMissingIdentity => "Enter the identity.";
        public static string ErrorSESMissingResultDataset => "Enter the result dataset.";
        public static string ErrorSESMissingResultVariable => "Choose the result variable.";
        public static string ErrorSESMissingTo => "Enter the recipient's address.";
        public static string ErrorSQSMissingAWSAccountId => "Enter the AWS account ID.";
        public static string ErrorSQSMissingBelvenexVariable => "Choose the variable for the result.";
        public static string ErrorSQSMissingLabel => "Enter the permission label.";
        public static string ErrorSQSMissingMessageData => "Enter the message body.";
        public static string ErrorSQSMissingPermissionAction => "Choose the action to permit.";
        public static string ErrorSQSMissingQueueName => "Enter the queue name.";
        public static string ErrorSQSMissingQueueURL => "Enter the queue URL.";
        public static string ErrorSQSMissingReceiptHandle => "Enter the receipt handle.";
        public static string ErrorSQSMissingVisibilityTimeout => "Enter the visibility timeout.";
        /// <summary>
        /// The SimpleDB group also carries the connection texts: access key, secret key and session
        /// name.
        /// </summary>
        public static string ErrorSimpleDBMissingAccessKey => "Enter the access key ID.";
        public static string ErrorSimpleDBMissingAttributeName => "Enter the attribute name.";
        public static string ErrorSimpleDBMissingAttributeValue => "Enter the attribute value.";
        public static string ErrorSimpleDBMissingSecretAccessKey => "Enter the secret access key.";
        public static string ErrorSimpleDBMissingSessionName => "Enter the session name.";
        /// <summary>
        /// Missng in this name and the two below is spelled as it stands, so any reader must use it
        /// as written.
        /// </summary>
        public static string ErrorSimpleDBMissngDomainDataset => "Enter the dataset for the result.";
        public static string ErrorSimpleDBMissngDomainName => "Enter the domain name.";
        public static string ErrorSimpleDBMissngItemName => "Enter the item name.";
        public static string ErrorSimpleDBMissngQuery => "Enter the query.";
        /// <summary>
        /// The text for the case where both the snapshot identifier and the instance identifier are
        /// given, not the case where either is missing.
        /// </summary>
        public static string SnapshotIDORInstanceID => "Give the snapshot identifier or the DB instance identifier, not both.";
        /// <summary>
        /// The text for header rows where a name is blank.
        /// </summary>
        public static string SpecifyHeaderName => "Enter a name for every header.";

        /// <summary>
        /// Builds the icon from the embedded stream named after the prefix. The using block
        /// disposes the stream once the Icon constructor has returned.
        /// </summary>
        private static Icon Load(string name)
        {
            // The prefix matches this class's namespace, and ".ico" is added after the name, so
            // callers pass only the bare name, for example "ActionS3".
            using (var stream = typeof(R).Assembly.GetManifestResourceStream("BelveNex.Resources.Plugins.Amazon." + name + ".ico"))
                return new Icon(stream);
        }
    }
}
