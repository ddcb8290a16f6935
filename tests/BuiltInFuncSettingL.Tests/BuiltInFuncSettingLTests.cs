using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg;
using Xunit;

namespace BuiltInFuncSettingL.Tests
{
    public class BuiltInFuncSettingLTests
    {
        [Fact]
        public void Smoke()
        {
            using (var dlg = new Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg.BuiltInFuncSettingL())
            {
                bool ok = ((ISpecialToolDialog)dlg).Initialize(new Dictionary<string, List<string>>());
                dlg.Show();
                Application.DoEvents();
                using (var bmp = new System.Drawing.Bitmap(dlg.Width, dlg.Height)) { dlg.DrawToBitmap(bmp, new System.Drawing.Rectangle(0, 0, dlg.Width, dlg.Height)); bmp.Save("/tmp/g16/011.png"); }
                Assert.True(ok);
            }
        }
    }
}
