using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mileria.GXW3.WorkWindow.Program.Ladder.Plugin;
using Xunit;

namespace LadderEditor.Tests
{
    // The ladder editor (089): its plug-in window, and its instruction line entry (StringOperator,
    // internal): the words of a typed line, a quoted string kept whole, an unclosed quote refused.
    public class LadderEditorTests
    {
        // The Window menu's ladder window opens empty when no project with a ladder body is open.
        [Fact]
        public void WindowStaysEmptyWithNoProjectOpen()
        {
            using (var window = new LadderEditorProxy())
            {
                Assert.False(window.Initialized);
                Assert.Empty(window.Controls);
                Assert.Null(window.Editor);
            }
        }

        private static string[] Split(string line)
        {
            Type type = Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common.StringOperator, Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
            try
            {
                return (string[])type.GetMethod("SplitString", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { line });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void LineSplitsIntoWordsKeepingQuotedStrings()
        {
            Assert.Equal(new[] { "MOV", "K1", "D0" }, Split("MOV\u3000K1\tD0 "));
            Assert.Equal(new[] { "$MOV", "\"A B\"", "D0" }, Split("$MOV \"A B\" D0"));
            Assert.Empty(Split("   "));
        }

        [Fact]
        public void QuotedStringKeepsTheOtherQuoteKind()
        {
            Assert.Equal(new[] { "$MOV", "\"It's\"", "D0" }, Split("$MOV \"It's\" D0"));
        }

        [Fact]
        public void UnclosedQuoteIsRefused()
        {
            Exception e = Assert.ThrowsAny<Exception>(() => Split("$MOV \"A B D0"));
            Assert.Equal("LDApplicationException", e.GetType().Name);
        }

        // The instruction edit dialog's argument list, rebuilt after another instruction is picked:
        // the argument table of an instruction also lists argument 0 (the instruction area), and
        // each argument row keeps the device typed on its own row before.
        [Fact]
        public void ArgumentRowsKeepTheirDevicesWhenTheInstructionChanges()
        {
            Func<string, Type> editorType = name => Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor." + name + ", Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
            Type formType = editorType("View.Dialog.Forms.CircuitEditBase");
            Type argType = editorType("Model.CommandArgument");
            Type rowType = editorType("View.Dialog.Forms.Parts.ArgEditControl+ArgEditData");

            object form = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(formType);
            FieldInfo cells = formType.GetField("m_dyArgumentData", BindingFlags.Instance | BindingFlags.NonPublic);
            cells.SetValue(form, Activator.CreateInstance(cells.FieldType));

            var table = Activator.CreateInstance(typeof(HashSet<>).MakeGenericType(argType));
            foreach (int number in new[] { 0, 1, 2 })
            {
                object arg = Activator.CreateInstance(argType);
                argType.GetProperty("ArgNumber", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(arg, number);
                argType.GetProperty("DataKind", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(arg, "ANY16");
                table.GetType().GetMethod("Add").Invoke(table, new[] { arg });
            }
            var before = new System.Collections.ArrayList();
            foreach (string device in new[] { "D0", "D1" })
            {
                object row = Activator.CreateInstance(rowType);
                rowType.GetProperty("DeviceLabel").SetValue(row, device);
                before.Add(row);
            }

            MethodInfo rebuild = formType.GetMethod("GetArgumentData", BindingFlags.Instance | BindingFlags.NonPublic, null,
                new[] { typeof(System.Collections.ArrayList), table.GetType() }, null);
            var after = (System.Collections.ArrayList)rebuild.Invoke(form, new[] { before, table });
            Assert.Equal(new[] { "D0", "D1" }, after.Cast<object>().Select(row => (string)rowType.GetProperty("DeviceLabel").GetValue(row)));
        }

        // A paste row in a block of 10 rows: rows 0-9 are the first block height, 30-39 the fourth.
        [Fact]
        public void WrapCountGrowsByTheBlockRowCount()
        {
            Type type = Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.CopyPaste.PasteOperator, Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
            object paste = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
            MethodInfo count = type.GetMethod("GetWrapCount", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(1, count.Invoke(paste, new object[] { new Mileria.GXW3.Domain.Managed.Grid.GridPos(1, 9), 10 }));
            Assert.Equal(4, count.Invoke(paste, new object[] { new Mileria.GXW3.Domain.Managed.Grid.GridPos(1, 35), 10 }));
        }

        // A 64-bit structured member (not read as a bit) is monitored as a 64-bit device, so its
        // upper half is read too.
        [Fact]
        public void A64BitStructuredMemberIsMonitoredAsAQuadWord()
        {
            Type type = Type.GetType("Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility.MonitorValueUtility, Mileria.GXW3.WorkWindow.Program.Ladder.Editor", true);
            MethodInfo kind = type.GetMethod("VariableTypeToDeviceKind", BindingFlags.Static | BindingFlags.NonPublic);
            Assert.Equal("QWORD", kind.Invoke(null, new object[] { Mileria.GXW3.Domain.Managed.Lang.VariableType.FX5_INT_BIT64_ST_64, false }).ToString());
        }
    }
}
