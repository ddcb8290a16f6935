using System;
using System.Reflection;
using Xunit;

namespace LadderEditor.Tests
{
    // The ladder editor's instruction line entry (089's StringOperator, internal): the words of a
    // typed line, a quoted string kept whole, an unclosed quote refused.
    public class InstructionLineTests
    {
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
        public void UnclosedQuoteIsRefused()
        {
            Exception e = Assert.ThrowsAny<Exception>(() => Split("$MOV \"A B D0"));
            Assert.Equal("LDApplicationException", e.GetType().Name);
        }
    }
}
