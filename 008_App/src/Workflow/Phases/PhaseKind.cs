/*
 * Lists the states a phase can take; Unset is zero, the default value.
 */
namespace Workflow.Phases
{
    enum PhaseKind
    {
        Unset,
        Waiting,
        Running,
        Active,
        Completed,
        Failed,
        Invalid
    }
}
