using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.PVDParameter.AddonParameter.Plugin;
using Mileria.GXW3.WorkWindow.PVDParameter.Axis.Plugin;
using Mileria.GXW3.WorkWindow.PVDParameter.MotionSystemParameter.Plugin;
using Xunit;

namespace PVDParameter.Tests
{
    // 240, 241, 242 as the Window menu opens them (needs an X display): each window builds its
    // PVD editor (286's PVDEditorControl with its parameter tree and guidance view).
    public class PVDWindowTests
    {
        [Fact]
        public void EachPVDWindowOpensWithItsParameterTree()
        {
            foreach (Form window in new Form[] { new MotionSystemParameterEditorProxy(), new AddonParameterEditorProxy(), new AxisEditorProxy() })
            {
                using (window)
                {
                    window.Show();
                    Assert.Single(window.Controls.Find("TreeView_Parameter", true));
                    Assert.Single(window.Controls.Find("GuidanceView", true));
                }
            }
        }
    }
}
