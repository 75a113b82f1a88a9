/*
 * The EC2 steps add no members of their own, so all their state and behaviour come from Activity,
 * and Program creates one through the implicit parameterless constructor with
 * Activator.CreateInstance. Program matches a typed name against each presenting pane's
 * Presents.FullName, either whole or as a dotted suffix. A short name that another service also
 * uses, such as CreateSessionActivity, is reported as naming several activities when panes present
 * both, while EC2.CreateSessionActivity matches only this one.
 */
namespace BelveNex.Plugins.Amazon.Activities.EC2
{
    // The EC2 activities: each is a step that one editor of src/EC2 edits; the designer keeps its parameters.
    public class AllocateAddressActivity : Activity { }
    public class AssociateAddressActivity : Activity { }
    public class AttachVolumeActivity : Activity { }
    public class AuthorizeSecurityGroupActivity : Activity { }
    public class CreateKeyPairActivity : Activity { }
    public class CreateSecurityGroupActivity : Activity { }
    public class CreateSessionActivity : Activity { }
    public class CreateSnapshotActivity : Activity { }
    public class CreateVolumeActivity : Activity { }
    public class DeleteKeyPairActivity : Activity { }
    public class DeleteSecurityGroupActivity : Activity { }
    public class DeleteSnapshotActivity : Activity { }
    public class DeleteVolumeActivity : Activity { }
    public class DetachVolumeActivity : Activity { }
    public class DisassociateAddressActivity : Activity { }
    public class EndSessionActivity : Activity { }
    public class LaunchInstanceActivity : Activity { }
    public class ListAddressesActivity : Activity { }
    public class ListImagesActivity : Activity { }
    public class ListKeyPairsActivity : Activity { }
    public class ListRunningInstancesActivity : Activity { }
    public class ListSecurityGroupsActivity : Activity { }
    /// <summary>
    /// The capital S in SnapShots is part of the name, and Program's == and EndsWith comparisons
    /// are case-sensitive, so typing ListSnapshotsActivity finds nothing.
    /// </summary>
    public class ListSnapShotsActivity : Activity { }
    public class ListVolumesActivity : Activity { }
    public class RebootInstanceActivity : Activity { }
    public class ReleaseAddressActivity : Activity { }
    public class RevokeSecurityGroupActivity : Activity { }
    public class StartInstanceActivity : Activity { }
    public class StopInstanceActivity : Activity { }
    public class TerminateInstanceActivity : Activity { }
}
