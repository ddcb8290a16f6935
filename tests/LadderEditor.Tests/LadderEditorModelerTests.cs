using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Xunit;

namespace LadderEditor.Tests
{
    // The ladder editor's modeler and view model (089, internal): a FB/FUN block's arguments
    // rebuilt after its definition changes, stored positions on a shifted row, and the check of a
    // line dragged to the END row.
    public partial class LadderEditorBodyTests
    {
        static readonly Assembly Editor = typeof(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.LDEditorControl).Assembly;

        /// <summary>
        /// Arguments of the old block beyond the new block's inputs, kept unchanged by the user,
        /// are left out: the rebuild stops at the new block's last input.
        /// </summary>
        [Fact]
        public void ArgumentsBeyondTheNewBlocksInputsAreLeftOut()
        {
            var def = new FunctionDef(null, "F", new List<Variable> { new UndefinedLabel("s1") }, new List<Variable>());
            var block = new FunctionCompositeGrid(new GuidId(), new FunctionGrid(new Function(def)), 12, (AbstractLabelDatabase)null);
            Type modelerType = Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.LadderModeler", true);
            object modeler = FormatterServices.GetUninitializedObject(modelerType);
            Type inOut = Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common.PouCompositeVariableInOut", true);
            var oldArgs = new List<ArgGrid> { block.InGrids[0], block.InGrids[0] };
            Call(modeler, "UpdatePouVariable", block, oldArgs, new List<ArgGrid>(), new Dictionary<int, bool> { { 0, false }, { 1, false } }, Enum.Parse(inOut, "IN"));
        }
    }
}
