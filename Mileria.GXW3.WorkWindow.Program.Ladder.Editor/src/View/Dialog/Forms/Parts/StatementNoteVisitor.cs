/*
 * Defines a visitor base over the item tree of the statement and note edit controls. Subclasses
 * supply a handler for each concrete item kind, while composite items are walked by default,
 * handing the same visitor to each child in turn.
 */
using System.Collections;
using System.Collections.Generic;

using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using EditorForms =Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts {
    internal abstract class StatementNoteVisitor {
        /// <summary>
        /// Children are visited in enumerator order, and an empty composite does nothing. Overrides
        /// that still need the children must keep this loop or call the base.
        /// </summary>
        internal virtual void Visit(StatementNoteEditControl.CompositeItem item) {
            IEnumerator<StatementNoteEditControl.Item> itr = item.GetEnumerator();
            while (itr.MoveNext()) {
                itr.Current.Accept(this);
            }
        }
        /// <summary>
        /// Each item kind declared from here on has no default handling, so every concrete visitor
        /// must override all of them.
        /// </summary>
        internal abstract void Visit(StatementNoteEditControl.RootItem item);
        internal abstract void Visit(LineStatementEditControl.LineStatementRootItem item);
        internal abstract void Visit(StatementNoteEditControl.StepItem item);
        internal abstract void Visit(LineStatementEditControl.EndStepItem item);
        internal abstract void Visit(PIStatementEditControl.PointerItem item);
        internal abstract void Visit(NoteEditControl.NoteStepItem item);
        internal abstract void Visit(LineStatementEditControl.LineStatementItem item);
        internal abstract void Visit(PIStatementEditControl.PIStatementItem item);
        internal abstract void Visit(NoteEditControl.NoteItem item);
    }
}
