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
    // rebuilt after its definition changes, stored positions on a shifted row, the check of a
    // line dragged to the END row, a note's search for its variable cell, the inline ST
    // editor's change notice, the step of an output in a continued paste, and a leftward span
    // past column 1.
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

        static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel ViewModelOf(LDEditorGridControl grid)
        {
            var model = grid.GetType().GetProperty("EditorGridModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid);
            return (Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel)model.GetType().GetMethod("GetLadderViewModel").Invoke(model, new[] { grid.GetType().GetProperty("LDEditorGridControlID", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(grid) });
        }

        static List<Id> Blocks()
        {
            using (var provider = new EntityProvider())
            {
                var body = (ILdBody)provider.FindRoot("Project").FindFirstDescendant(Types.LdBody);
                return body.GetBlockItemsList(0, 10, SearchDirection.Forward, true, null).Select(b => b.Id).ToList();
            }
        }

        /// <summary>
        /// A stored (normal) position on a row whose columns were shifted for a branch source or
        /// destination goes to its own column: the column before the shift stays where it is,
        /// the one past it moves one column right.
        /// </summary>
        [Fact]
        public void NormalPositionsOnAShiftedRowKeepTheirColumns()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var viewModel = ViewModelOf(grid);
                object ladderModel = typeof(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel).GetProperty("LadderModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewModel);
                Id block = Blocks().First(b => Call(ladderModel, "GetLadderBlock", b) is CircuitBlockGrid c && c.FlatGrid.Cells.Count > 0);
                var circuit = (CircuitBlockGrid)Call(ladderModel, "GetLadderBlock", block);
                circuit.FlatGrid.DiffForSrcDst[new GridPos(1, 0)] = 1;
                Assert.Equal(viewModel.ConvertToViewPos(block, new GridPos(0, 0)), viewModel.ConvertNormalModelPosToViewPos(block, new GridPos(0, 0)));
                Assert.Equal(viewModel.ConvertToViewPos(block, new GridPos(2, 0)), viewModel.ConvertNormalModelPosToViewPos(block, new GridPos(1, 0)));
            });
        }

        /// <summary>
        /// A line dragged down to the END row over a hidden cell of a circuit it crosses is
        /// refused before anything is drawn, as one dragged up from the END row is.
        /// </summary>
        [Fact]
        public void ALineDraggedDownToTheEndOverAHiddenCellIsRefused()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var viewModel = ViewModelOf(grid);
                object ladderModel = typeof(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel).GetProperty("LadderModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewModel);
                // The fixture's body keeps its END block ahead of its two circuits.
                object all = Enum.Parse(Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon+BlockType", true), "ALL");
                Func<Id, Id> next = b => (Id)ladderModel.GetType().GetMethod("GetNextBlockId").Invoke(ladderModel, new[] { b, all });
                Id end = Blocks().First(b => Call(ladderModel, "GetLadderBlock", b) is EndBlockGrid);
                Id first = next(end), second = next(first);
                ((CircuitBlockGrid)Call(ladderModel, "GetLadderBlock", second)).SetCell(new GridPos(1, 0), new HiddenCell());
                viewModel.CreateViewModelDictionary(second);
                GridPos from = viewModel.ConvertToViewPos(first, new GridPos(1, 0));
                Type modelerType = Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.LadderModeler", true);
                object modeler = FormatterServices.GetUninitializedObject(modelerType);
                modelerType.GetField("m_ladderViewModel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(modeler, viewModel);
                Exception e = Assert.ThrowsAny<Exception>(() => Call(modeler, "CheckCreateLineMouse", first, from, end, new GridPos(from.Col, 0), 2, 0));
                Assert.Equal("LDApplicationException", e.GetType().Name);
            });
        }

        /// <summary>
        /// A note written from a contact finds the variable cell to its right on the same row.
        /// </summary>
        [Fact]
        public void ANoteFindsTheVariableCellRightOfTheClickedColumn()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var viewModel = ViewModelOf(grid);
                object ladderModel = typeof(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewModel).GetProperty("LadderModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewModel);
                Id block = Blocks().First(b => Call(ladderModel, "GetLadderBlock", b) is CircuitBlockGrid c && c.FlatGrid.Cells.Count > 0);
                ((CircuitBlockGrid)Call(ladderModel, "GetLadderBlock", block)).SetCell(new GridPos(2, 0), new VariableCell(new Device(DeviceSymbol.Y, 0)));
                viewModel.CreateViewModelDictionary(block);
                Type modelerType = Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.LadderModeler", true);
                object modeler = FormatterServices.GetUninitializedObject(modelerType);
                modelerType.GetField("m_ladderViewModel", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(modeler, viewModel);
                modelerType.GetProperty("TotalColCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(modeler, 20);
                Assert.Equal(viewModel.ConvertToViewPos(block, new GridPos(2, 0)), Call(modeler, "GetCoilsPos", block, viewModel.ConvertToViewPos(block, new GridPos(1, 0))));
            });
        }

        /// <summary>
        /// The inline ST editor takes a text change before the grid has subscribed to its change
        /// event.
        /// </summary>
        [Fact]
        public void AnUnsubscribedIstEditorTakesATextChange()
        {
            WithEditorOverAnFbBody(grid =>
            {
                var ist = new LDIstEditorControl();
                var edit = (Mileria.TextEditCtrl.TextEditCtrl)typeof(Mileria.GXW3.WorkWindow.Program.ST.View.StEditorControl).GetProperty("EditCtrl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ist);
                edit.Text = "A := 1;";
                Assert.Equal("A := 1;", edit.Text);
            });
        }

        /// <summary>
        /// A continued paste steps an output Y in hexadecimal, as Y is written: Y1F plus 1 is
        /// Y20.
        /// </summary>
        [Fact]
        public void AnOutputStepsInHexadecimal()
        {
            WithEditorOverAnFbBody(grid =>
            {
                Type type = Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.IncrementCommon", true);
                object increment = Activator.CreateInstance(type, BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { ViewModelOf(grid).m_platformAdapter }, null);
                var args = new object[] { new Device(DeviceSymbol.Y, 0x1F), 1, true, true };
                Call(increment, "Increment", args);
                Assert.Equal(0x20, ((Device)args[0]).Address);
            });
        }

        /// <summary>
        /// A leftward count that passes column 1 from column 2 becomes the span from column 1.
        /// </summary>
        [Fact]
        public void ALeftwardSpanPastColumnOneStartsAtColumnOne()
        {
            Type modelerType = Editor.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.LadderModeler", true);
            var args = new object[] { new GridPos(2, 0), -3 };
            Call(FormatterServices.GetUninitializedObject(modelerType), "PositionLightShift", args);
            Assert.Equal(new GridPos(1, 0), args[0]);
            Assert.Equal(1, args[1]);
        }
    }
}
