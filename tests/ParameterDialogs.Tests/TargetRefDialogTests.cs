using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Labels.Managed;
using Mileria.GXW3.Labels.Native;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.PVD;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace ParameterDialogs.Tests
{
    public class TargetRefDialogTests
    {
        // 197 through its plug-in proxy, as the slave object dialog (196) opens it: the cell's
        // target reference comes in under the cell key and, with the dialog not confirmed, goes
        // back unchanged under the same key; an empty map is refused.
        [Fact]
        public void ProxyHandsTheCellValueInAndBack()
        {
            long key = (1L << 32) + 4;
            var bridge = new ParameterDialogBridge();
            using (ITargetRefDialog dialog = new TargetRefDialogProxy())
            {
                Assert.False(dialog.SetDialogInfo(4, 1, new Dictionary<long, string>(), 0, ref bridge));
                Assert.True(dialog.SetDialogInfo(4, 1, new Dictionary<long, string> { { key, "[DEV](INT)D100" } }, 0, ref bridge));
                var result = new Dictionary<long, string>();
                Assert.True(dialog.GetDialogInfo(ref result));
                Assert.Equal(new Dictionary<long, string> { { key, "[DEV](INT)D100" } }, result);
            }
        }

        // 197's grid: a target reference is split into source kind, data type and source and put
        // back together; an object reference has no type, a device with no type gets the default WORD.
        [Theory]
        [InlineData("[OBJ](DINT)0x6040", "[OBJ]0x6040")]
        [InlineData("[DEV]D100", "[DEV](WORD)D100")]
        public void GridSplitsAndRebuildsTheTargetReference(string given, string rebuiltExpected)
        {
            using (var owner = new TargetRefDialog())
            using (var form = new Form())
            using (var grid = new GridEditControl())
            {
                form.Controls.Add(grid);
                form.Show();
                grid.InitializeControl(StringTable.CreateStringTable<TargetRefDialog>(owner), given);
                Assert.True(grid.CheckData());
                string rebuilt = "";
                grid.CreateTargetRefString(ref rebuilt);
                Assert.Equal(rebuiltExpected, rebuilt);
                form.Close();
            }
        }

        // 197's member completion: a label's member name leads, through the label graph, to the
        // element of the member's type; a member with no row is skipped.
        [Fact]
        public void MemberNameLeadsToTheElementOfItsType()
        {
            using (var provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                IElement label = provider.CreateElement(ProjectTypes.GlobalLabel, "AxisLabels", project);
                IElement type = provider.CreateElement(ProjectTypes.GlobalLabel, "AxisType", project);
                var typeGraph = new GraphElement(type.RootId, type.TraceabilityId);
                var graph = new GraphElement(label.RootId, label.TraceabilityId);
                graph.AddRecord(new GraphRecord { Name = "Axis1", Row = 0, TypeElement = typeGraph });
                graph.AddRecord(new GraphRecord { Name = "Axis2", Row = -1, TypeElement = typeGraph });
                LabelGraphs.Put(label.RootId, label.TraceabilityId, graph);
                // The editor's constructor registers with the completion service (147, not in the
                // build); the lookup itself needs none of that state.
                var editor = (AutoCompleteEditor)FormatterServices.GetUninitializedObject(typeof(AutoCompleteEditor));
                MethodInfo find = typeof(AutoCompleteEditor).GetMethod("GetFbStructElementId", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string), typeof(List<ulong>), typeof(List<ulong>).MakeByRefType() }, null);
                var args = new object[] { "axis1", new List<ulong> { 0, label.ElemId }, new List<ulong>() };
                find.Invoke(editor, args);
                Assert.Equal(new[] { type.ElemId }, (List<ulong>)args[2]);

                args = new object[] { "Axis2", new List<ulong> { label.ElemId }, new List<ulong>() };
                find.Invoke(editor, args);
                Assert.Empty((List<ulong>)args[2]);
            }
        }
    }
}
