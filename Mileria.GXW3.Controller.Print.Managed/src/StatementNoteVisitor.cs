/*
 * Base visitor for the annotation item tree. It declares one internal abstract Visit overload per
 * concrete item type, so only subclasses in the same assembly can implement it.
 * Visit(CompositeItem) is virtual and walks the children in order, calling Accept on each so that
 * every child reaches the overload for its own type.
 */
using Mileria.GXW3.Controller.Print.Managed;

namespace Mileria.GXW3.Controller.Print.Managed
{
    public abstract class StatementNoteVisitor
    {
        internal abstract void Visit(StatementNoteDataControl.RootItem item);

        internal abstract void Visit(LineStatementDataControl.LineStatementRootItem item);

        internal abstract void Visit(StatementNoteDataControl.StepItem item);

        internal abstract void Visit(LineStatementDataControl.EndStepItem item);

        internal abstract void Visit(PIStatementDataControl.PointerItem item);

        internal abstract void Visit(NoteDataControl.NoteStepItem item);

        internal abstract void Visit(LineStatementDataControl.LineStatementItem item);

        internal abstract void Visit(PIStatementDataControl.PIStatementItem item);

        internal abstract void Visit(NoteDataControl.NoteItem item);


        internal virtual void Visit(StatementNoteDataControl.CompositeItem item)
        {
            // Only composites reach this method, so the enumerator is the children list and not
            // null.
            var enumerator = item.GetEnumerator();
            while (enumerator.MoveNext())
            {
                // Accept calls back into this visitor with the child's own static type, choosing
                // the most specific overload.
                enumerator.Current.Accept(this);
            }
        }

    }
}
