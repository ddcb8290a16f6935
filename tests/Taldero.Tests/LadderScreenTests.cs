/*
 * Opens the real main window on two ladder files and fails if drawing raised any exception on the
 * UI thread. The form takes its files and data type from the shared option instance, so parsing
 * must happen before the form is created.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Mileria.Taldero;
using Mileria.Taldero.Entity;
using Xunit;

namespace Taldero.Tests
{
    /// <summary>Opens the main window on two ladder exports (needs an X display, e.g. Xvfb).</summary>
    public class LadderScreenTests
    {
        [Fact]
        public void MainWindowDrawsTheTwoLadders()
        {
            var errors = new List<Exception>();
            ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception);
            // While a handler is registered, exceptions thrown during message processing go to
            // Application.ThreadException instead of reaching the test. They are collected here
            // and checked after DoEvents.
            Application.ThreadException += handler;
            try
            {
                ArugmentOptionEntity.Instance.ParseArguments(new List<string> { LadderDiffTests.CopyExample("ladder_src.html"), LadderDiffTests.CopyExample("ladder_dst.html"), "/D:2" });
                using (var form = new VerifyImageViewForm())
                {
                    form.Show();
                    // Processes the pending load and paint messages, so the ladders are actually
                    // drawn before the check.
                    Application.DoEvents();
                    Assert.Equal(new string[0], errors.Select(e => e.ToString()).ToArray());
                }
            }
            finally
            {
                // Removed in finally because the event is static and would otherwise keep
                // collecting into this test's list.
                Application.ThreadException -= handler;
            }
        }
    }
}
