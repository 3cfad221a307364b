/*
 * Lists thirteen stage states; Unset is zero, so a field never assigned reads as Unset.
 */
namespace Workflow.Stages
{
    enum StageKind
    {
        Unset,
        Queued,
        Running,
        Paused,
        Completed,
        Failed,
        Cancelled,
        Retrying,
        Archived,
        Expired,
        Pending,
        Suspended,
        Closed
    }
}
