/*
 * Checks that IPrintDocument raises its header and progress events to subscribed handlers and
 * passes their results back to the caller.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Print.Managed;
using Xunit;

namespace ControllersB.Tests
{
    public class PrintDocumentTests
    {
        [Fact]
        public void HeaderListReplacedByTheHandlerReachesTheCaller()
        {
            var doc = new IPrintDocument();
            // The handler replaces the list object itself, not its contents.
            doc.RequestOriginalHeader += (s, e) => e.szOriginalHeader = new List<string> { "No.", "Device" };
            var header = new List<string>();
            // The list is passed by ref, so the caller sees the handler's new list afterwards.
            doc.OnRequestOriginalHeader(ref header);
            Assert.Equal(new[] { "No.", "Device" }, header);
        }

        [Fact]
        public void ProgressReachesTheHandlerAndAFailingHandlerIsSwallowed()
        {
            var doc = new IPrintDocument();
            int now = 0, max = 0;
            doc.UpdateProgressBarSetPos += (s, e) => { now = e.lNowVolume; max = e.lMaxVolume; };
            // A second handler that throws: the call still returns, and the first handler has
            // already received the values.
            doc.UpdateProgressBarSetPos += (s, e) => { throw new InvalidOperationException(); };
            doc.OnUpdateProgressBarSetPos(3, 8);
            Assert.Equal(3, now);
            Assert.Equal(8, max);

        }
    }
}
