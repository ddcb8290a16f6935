using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PCSeriesSelect.Managed;
using Xunit;

namespace OnlineDialogs.Tests
{
    // 271: the series list comes from the project's PC series element; without one the dialog
    // reports the system error and is not to be shown.
    public class PCSeriesSelectTests
    {
        [Fact]
        public void WithoutAPCSeriesElementInitializeReportsTheErrorAndFails()
        {
            using (var dialog = new PCSeriesSelectDlg())
            using (var closer = new Timer { Interval = 200 })
            {
                var boxes = new System.Collections.Generic.HashSet<Form>();
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != dialog).ToList())
                    {
                        boxes.Add(box);
                        box.Close();
                    }
                };
                closer.Start();
                Assert.False(dialog.Initialize());
                Assert.Single(boxes);
            }
        }
    }
}
