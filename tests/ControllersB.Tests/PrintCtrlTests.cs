using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using Mileria.GXW3.Controller.Print.Managed;
using Xunit;

namespace ControllersB.Tests
{
    public class PrintCtrlTests
    {
        // Without the print settings dialog (no printer chosen) there are no page settings.
        [Fact]
        public void PageSettingsAreNullWithoutAPrinterSetting()
        {
            using (var ctrl = new PrintCtrl())
            {
                float headerRowHeight = 0;
                int headerOffset = 0;
                Assert.Null(ctrl.GetPageSettings(stPrintDataDetailInfo.DataType_ST, 1, ref headerRowHeight, ref headerOffset));
            }
        }
    }
}
