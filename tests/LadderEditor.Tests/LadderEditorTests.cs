using System;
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
    }
}
