/*
 * A pair of calls that pause and resume collision layout processing.
 */
namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    internal interface ILayoutSuspendable
    {
        void SuspendCollisionProcess();
        void ResumeCollisionProcess();
    }
}
