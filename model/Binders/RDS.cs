/*
 * The RDS binders hold the fields of the RDS editors on top of SessionBinder. Numbers, time
 * windows and paging values are kept as strings, and choices are bool flags that start false.
 * CreateInstanceBinder alone sets initial values, so a fresh one differs from an empty binder
 * before Load runs. Five class names here also name EC2 binders whose fields differ, so the
 * namespace decides which one is meant.
 */
namespace BelveNex.Plugins.Amazon.Binders.RDS
{
    public class AuthorizeSecurityGroupBinder : SessionBinder
    {
        public string SecurityGroupName { get; set; }
        /// <summary>
        /// CIDRIP is a flag beside CIDRIPRange, Name and OwnerID; all of them are kept whichever
        /// way it is set, and nothing here clears the fields it does not select.
        /// </summary>
        public bool CIDRIP { get; set; }
        public string CIDRIPRange { get; set; }
        public string Name { get; set; }
        public string OwnerID { get; set; }
        public string SecurityGroupDataset { get; set; }
    }

    public class CreateInstanceBinder : SessionBinder
    {
        public string CreateInstanceIdentifier { get; set; }
        /// <summary>
        /// A new binder starts with these two texts. Program calls Load only after
        /// Activator.CreateInstance has run these initializers, so any field Load leaves unset
        /// keeps its initial value.
        /// </summary>
        public string DBInstanceClass { get; set; } = "db.m1.small";
        public string DBZone { get; set; } = "No Preference";
        public string MasterUsername { get; set; }
        public string MasterPassword { get; set; }
        public string Port { get; set; }
        public string AllocatedStorage { get; set; }
        public string Engine { get; set; }
        public string CreateInstanceDataset { get; set; }
        public string DBSecurityGroups { get; set; }
        public string DBParameterGroupName { get; set; }
        public string DBName { get; set; }
        public string BackupRetentionPeriod { get; set; }
        public string PreferredBackupWindow { get; set; }
        public string PreferredMaintenanceWindow { get; set; }
    }

    public class CreateSecurityGroupBinder : SessionBinder
    {
        public string CreateGroupName { get; set; }
        public string GroupDesc { get; set; }
        public string CreateGroupDataset { get; set; }
    }

    public class DeleteSecurityGroupBinder : SessionBinder
    {
        public string SecurityGroupName { get; set; }
    }

    public class DeleteSnapShotBinder : SessionBinder
    {
        public string SnapshotID { get; set; }
        public string SnapshotDataset { get; set; }
    }

    public class ListSecurityGroupBinder : SessionBinder
    {
        public string SecurityGroupDataset { get; set; }
        public string SecurityGroupName { get; set; }
        public string GroupMarker { get; set; }
        /// <summary>
        /// GroupMarker and GroupMaxRecords are strings, so a page size of 100 is stored as "100"
        /// with no range check here.
        /// </summary>
        public string GroupMaxRecords { get; set; }
    }

    public class ListSnapShotBinder : SessionBinder
    {
        public string SnapshotDataset { get; set; }
        public string SnapshotID { get; set; }
        public string SnapshotInstanceIdentifier { get; set; }
        public string SnapshotMarker { get; set; }
        public string SnapshotMaxRecords { get; set; }
    }

    public class RevokeSecurityGroupBinder : SessionBinder
    {
        /// <summary>
        /// Has the same six fields, names and types as AuthorizeSecurityGroupBinder above, and
        /// shares no base with it beyond SessionBinder.
        /// </summary>
        public string SecurityGroupName { get; set; }
        public bool CIDRIP { get; set; }
        public string CIDRIPRange { get; set; }
        public string Name { get; set; }
        public string OwnerID { get; set; }
        public string SecurityGroupDataset { get; set; }
    }
}

namespace BelveNex.Plugins.Amazon.Binders
{
    // The RDS editors that write Binders.X sit in namespace BelveNex.Plugins.Amazon.UI.Activities.RDS,
    // where the name Binders is this namespace rather than their using alias, so their binders live here.

    public class CreateSnapShotBinder : SessionBinder
    {
        public string SnapshotID { get; set; }
        public string SnapshotInstanceIdentifier { get; set; }
        public string SnapshotDataset { get; set; }
    }

    public class DeleteInstanceBinder : SessionBinder
    {
        public string InstanceIdentifier { get; set; }
        public string FinalDBSnapshotIdentifier { get; set; }
        /// <summary>
        /// IsSkipFinalSnapshot is false on a new binder, and FinalDBSnapshotIdentifier is kept
        /// whichever way it is set.
        /// </summary>
        public bool IsSkipFinalSnapshot { get; set; }
        public string InstanceDataset { get; set; }
    }

    public class ListInstancesBinder : SessionBinder
    {
        public string InstanceDataset { get; set; }
        public string InstanceIdentifier { get; set; }
        public string Marker { get; set; }
        /// <summary>
        /// Marker and MaxRecords hold paging values as text, as the group and snapshot list binders
        /// above do under prefixed names.
        /// </summary>
        public string MaxRecords { get; set; }
    }

    public class ModifyInstanceBinder : SessionBinder
    {
        public string ModifyInstanceIdentifier { get; set; }
        public string ModifyDBInstanceClass { get; set; }
        public string ModifyAllocatedStorage { get; set; }
        public string MasterPassword { get; set; }
        public string ModifyBackupRetentionPeriod { get; set; }
        public string ModifyDBSecurityGroups { get; set; }
        public string ModifyDBParameterGroupName { get; set; }
        public string ModifyPreferredBackupWindow { get; set; }
        public string ModifyPreferredMaintenanceWindow { get; set; }
        /// <summary>
        /// ApplyImmediately is the only flag here and starts false. Every other field carries the
        /// Modify prefix except MasterPassword, which has the same name as CreateInstanceBinder's
        /// field.
        /// </summary>
        public bool ApplyImmediately { get; set; }
        public string ModifyInstanceDataset { get; set; }
    }

    public class RebootInstanceBinder : SessionBinder
    {
        public string InstanceIdentifier { get; set; }
        public string InstanceDataset { get; set; }
    }
}
