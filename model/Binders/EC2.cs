/*
 * The EC2 binders are plain property bags: string fields start as null and bool flags as false
 * until the binder is loaded, and no class checks or converts a value. Numbers such as ports,
 * sizes and instance counts are held as text. Several class names here also name RDS binders with
 * different fields, so where both namespaces are imported, code must qualify the one it means.
 */
namespace BelveNex.Plugins.Amazon.Binders.EC2
{
    // The binders of the EC2 editors: each holds the fields its editor binds, and the members its code reads.
    public class AllocateAddressBinder : SessionBinder
    {
        public string ResultVariable { get; set; }
    }

    public class AssociateAddressBinder : SessionBinder
    {
        public string PublicIp { get; set; }
        public string AddressInstanceId { get; set; }
    }

    public class AttachVolumeBinder : SessionBinder
    {
        public string VolumeId { get; set; }
        public string VolumeInstanceId { get; set; }
        public string Device { get; set; }
    }

    public class AuthorizeSecurityGroupBinder : SessionBinder
    {
        public string GroupName { get; set; }
        public string UserID { get; set; }
        /// <summary>
        /// CIDRIPPermission is only a flag. CidrIp and the source-group fields below are all kept
        /// whichever way it is set, and nothing here clears the fields it does not select.
        /// </summary>
        public bool CIDRIPPermission { get; set; }
        public string IpProtocol { get; set; }
        public string CidrIp { get; set; }
        /// <summary>
        /// FromPort and ToPort are strings with no parse or range check here, so "22" and "abc" are
        /// stored alike.
        /// </summary>
        public string FromPort { get; set; }
        public string ToPort { get; set; }
        public string SourceSecurityGroupName { get; set; }
        public string SourceSecurityGroupOwnerId { get; set; }
    }

    /// <summary>
    /// Program reaches a binder only through its pane's Binder property type, never by name, so a
    /// binder name such as this one need not mirror any activity name.
    /// </summary>
    public class CreateKeyBinder : SessionBinder
    {
        public string KeyPair { get; set; }
        public string KeyPairFile { get; set; }
        public bool Overwrite { get; set; }
    }

    public class CreateSecurityGroupBinder : SessionBinder
    {
        public string SecurityGroup { get; set; }
        public string SecurityGroupDescription { get; set; }
    }

    public class CreateSnapShotBinder : SessionBinder
    {
        public string SnapshotVolumeID { get; set; }
        public string SnapshotDescription { get; set; }
        public string CreateSnapshotDataset { get; set; }
    }

    public class CreateVolumeBinder : SessionBinder
    {
        public string VolumeSize { get; set; }
        public string VolumeAvailabilityZone { get; set; }
        public string SnapshotId { get; set; }
        public string CreateVolumeDataset { get; set; }
    }

    public class DeleteKeyPairBinder : SessionBinder
    {
        public string KeyPair { get; set; }
    }

    public class DeleteSecurityGroupBinder : SessionBinder
    {
        public string SecurityGroup { get; set; }
    }

    public class DeleteSnapShotBinder : SessionBinder
    {
        public string DeleteSnapshotId { get; set; }
    }

    public class DeleteVolumeBinder : SessionBinder
    {
        public string VolumeId { get; set; }
    }

    public class DetachVolumeBinder : SessionBinder
    {
        public string VolumeId { get; set; }
        public string VolumeInstanceId { get; set; }
        public string Device { get; set; }
        /// <summary>
        /// VolumeForce is false on a new binder; the other three fields repeat AttachVolumeBinder's
        /// names exactly.
        /// </summary>
        public bool VolumeForce { get; set; }
    }

    /// <summary>
    /// The type name is spelled Diassociate, and any code that names the type must use that
    /// spelling.
    /// </summary>
    public class DiassociateAddressBinder : SessionBinder
    {
        public string PublicIp { get; set; }
    }

    public class LaunchInstanceBinder : SessionBinder
    {
        public string LaunchImageId { get; set; }
        public string InstanceType { get; set; }
        public string SecurityGroup { get; set; }
        public string KeyPairName { get; set; }
        public string AvailabilityZone { get; set; }
        /// <summary>
        /// NumberOfInstances is text, so a count of 3 is stored as "3", and nothing here bounds it.
        /// </summary>
        public string NumberOfInstances { get; set; }
        public string LaunchInstanceDataset { get; set; }
        public string KernelId { get; set; }
        public string RamdiskId { get; set; }
        public string UserData { get; set; }
        public string SubnetId { get; set; }
        /// <summary>
        /// Monitoring is the only flag on this binder and stays false until the binder is loaded or
        /// edited.
        /// </summary>
        public bool Monitoring { get; set; }
    }

    public class ListAddressBinder : SessionBinder
    {
        public string PublicIp { get; set; }
        public string AddressDataset { get; set; }
    }

    public class ListImagesBinder : SessionBinder
    {
        public string ImageDataset { get; set; }
        public string ImageId { get; set; }
        public string ExecutableBy { get; set; }
        public string Owner { get; set; }
    }

    public class ListKeyPairsBinder : SessionBinder
    {
        public string KeyPairDataset { get; set; }
    }

    public class ListRunningInstancesBinder : SessionBinder
    {
        public string InstanceId { get; set; }
        public string InstanceDataset { get; set; }
    }

    public class ListSecurityGroupsBinder : SessionBinder
    {
        public string SecurityGroup { get; set; }
        public string SecurityDataset { get; set; }
    }

    public class ListSnapShotsBinder : SessionBinder
    {
        public string ListSnapshotId { get; set; }
        public string SnapshotOwner { get; set; }
        public string RestorableBy { get; set; }
        public string SnapshotDataset { get; set; }
    }

    public class ListVolumesBinder : SessionBinder
    {
        public string ListVolumeId { get; set; }
        public string VolumeDataset { get; set; }
    }

    public class RebootInstanceBinder : SessionBinder
    {
        public string InstanceId { get; set; }
    }

    public class ReleaseAddressBinder : SessionBinder
    {
        public string PublicIp { get; set; }
    }

    /// <summary>
    /// Has the same nine fields, names and types as AuthorizeSecurityGroupBinder, yet the two share
    /// no base beyond SessionBinder, so code cannot treat them as one type.
    /// </summary>
    public class RevokeSecurityGroupBinder : SessionBinder
    {
        public string GroupName { get; set; }
        public string UserID { get; set; }
        public bool CIDRIPPermission { get; set; }
        public string IpProtocol { get; set; }
        public string CidrIp { get; set; }
        public string FromPort { get; set; }
        public string ToPort { get; set; }
        public string SourceSecurityGroupName { get; set; }
        public string SourceSecurityGroupOwnerId { get; set; }
    }

    public class StartInstanceBinder : SessionBinder
    {
        public string InstanceId { get; set; }
        public string InstanceDataset { get; set; }
    }

    public class StopInstanceBinder : SessionBinder
    {
        public string InstanceId { get; set; }
        /// <summary>
        /// Force is false on a new binder, and it is the only flag among the binders that take an
        /// InstanceId.
        /// </summary>
        public bool Force { get; set; }
        public string InstanceDataset { get; set; }
    }

    public class TerminateInstanceBinder : SessionBinder
    {
        public string InstanceId { get; set; }
        public string InstanceDataset { get; set; }
    }
}
