using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Network.Editor;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>The network parameter editor (259) as the parameter window opens it.</summary>
    public class NetworkParameterControlTests
    {
        [Fact]
        public void Initialize_fails_without_parameter_data_and_leaves_the_layout_resumed()
        {
            using (var form = new Form { ClientSize = new Size(640, 480) })
            using (var editor = new NetworkParameterControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(editor);
                form.Show();

                // No parameter data service answers for this element, so group creation fails.
                Assert.False(editor.Initialize(0x7A5901));

                // The early return still resumed layout: the editor's filled area follows a resize.
                form.ClientSize = new Size(800, 600);
                Application.DoEvents();
                Assert.Equal(editor.ClientSize, editor.Controls[0].Size);
                form.Close();
            }
        }
    }
}
