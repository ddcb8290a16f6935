/*
 * Tests that drive IntelliParameterProjectDataAccess against an in-memory unit module and that
 * drive the auto device setting dialog. The module subclass serves rows filtered by part label,
 * records every list it is asked to write, and ignores deletes. Access() puts this module and a
 * parameter data set into the access object's private fields by reflection, so no project or
 * database is needed. The dialog test drives the modal form from a WinForms timer that keeps
 * ticking inside ShowDialog's message loop and inside the message box's.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Parameter.IntelliParameter;
using Xunit;
using UnitModule = Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project.IntelliUnitModule;

namespace IntelliParameterTool.Tests
{
    /// <summary>
    /// The parameter window's project data access over a unit module that answers its rows and keeps
    /// what it is given, and its auto device setting dialog.
    /// </summary>
    public class IntelliParameterEditTests
    {
        /// <summary>A unit module holding its rows as the database gives them back.</summary>
        private class Module : UnitModule
        {
            /// <summary>
            /// GetSelectData serves from Rows; Written collects every list passed to SetSelectData,
            /// in call order.
            /// </summary>
            public List<IntelliUnitData> Rows = new List<IntelliUnitData>();
            public List<IntelliUnitData> Written = new List<IntelliUnitData>();

            public override int GetSelectData(ref List<IntelliUnitData> list, IntelliUnitDataKey key)
            {
                // Only strPartLabel is compared, so a read for "PART" returns the OLD_LABEL row as
                // well as the SPEED row.
                list = Rows.FindAll(d => d.stDataKey.strPartLabel == key.strPartLabel);
                return 0;
            }

            public override int SetSelectData(List<IntelliUnitData> list, byte ucMode)
            {
                // Returns 0 from every override, and the calls under test report true with it.
                Written.AddRange(list);
                return 0;
            }

            /// <summary>
            /// Deletes do nothing, so Rows never changes during a test.
            /// </summary>
            public override int DeleteSelectData(IntelliUnitDataKey key) { return 0; }
        }

        private static IntelliParameterItemData Item(string part, string label)
        {
            IntelliParameterItemData item = new IntelliParameterItemData();
            item.SetPartLabel(part);
            item.SetLabelName(label);
            // Each item gets one channel, the one that the index 0 passed in the tests addresses.
            item.AddChannelData(new IntelliParameterChannelData());
            return item;
        }

        private static IntelliParameterProjectDataAccess Access(Module module, IntelliParameterData data)
        {
            IntelliParameterProjectDataAccess access = new IntelliParameterProjectDataAccess();
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            // The names must match the private fields exactly; after a rename GetField returns
            // null and SetValue throws NullReferenceException.
            typeof(IntelliParameterProjectDataAccess).GetField("m_EntityIF", flags).SetValue(access, module);
            typeof(IntelliParameterProjectDataAccess).GetField("m_ParameterData", flags).SetValue(access, data);
            return access;
        }

        [Fact]
        public void ARowWithoutAProfileItemLeavesTheItemReadBeforeIt()
        {
            IntelliParameterData data = new IntelliParameterData();
            IntelliParameterItemData speed = Item("PART", "SPEED");
            data.AddIntelliParameterItem(speed);
            Module module = new Module();
            module.Rows.Add(new IntelliUnitData("100", "", "", "PART", "SPEED", 1, 1, 0, 0, 0, 0, 0));
            // The first constructor argument is the value (strData). No item carries OLD_LABEL, so
            // this row has nothing to land on.
            module.Rows.Add(new IntelliUnitData("7", "", "", "PART", "OLD_LABEL", 1, 1, 0, 0, 0, 0, 0));

            // The unmatched row must neither fail the read nor disturb SPEED, which must still
            // hold "100".
            Assert.True(Access(module, data).ReadAllPartData("PART"));
            string value = null;
            speed.GetParameterData(0, ref value);
            Assert.Equal("100", value);
        }

        [Fact]
        public void CopiedTextReachesTheModuleQuotedAsAnEditedValueDoes()
        {
            IntelliParameterData data = new IntelliParameterData();
            // The category table is reached by reflection so that items can be put under keys 1
            // and 2, the numbers passed as copy targets below.
            var categories = (Dictionary<uint, List<IntelliParameterItemData>>)typeof(IntelliParameterData)
                .GetField("m_stCategoryInfoDic", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(data);
            categories.Add(1, new List<IntelliParameterItemData> { Item("PARAMAXIS2", "NAME") });
            categories.Add(2, new List<IntelliParameterItemData> { Item("PARAMAXIS3", "NAME") });
            Module module = new Module();
            module.Rows.Add(new IntelliUnitData("Joe's axis", "", "", "PARAMAXIS1", "NAME", 1, 1, 0, 0, 0, 0, 0));

            // Copies channel 0 of PARAMAXIS1 to categories 1 and 2; the module then receives one
            // row per target, in target order.
            Assert.True(Access(module, data).CopyEnhanceParameterData("PARAMAXIS1", 0, new List<int> { 1, 2 }));
            Assert.Equal(new[] { "PARAMAXIS2", "PARAMAXIS3" }, module.Written.ConvertAll(d => d.stDataKey.strPartLabel).ToArray());
            // The apostrophe comes back doubled: "Joe's axis" becomes "Joe''s axis".
            Assert.All(module.Written, d => Assert.Equal("Joe''s axis", d.strData));
        }

        /// <summary>The dialog without its start: no occupied devices are counted and no start device is offered.</summary>
        private class AutoDeviceDialog : AutoDeviceSettingForm
        {
            public AutoDeviceDialog() : base(null) { }
            /// <summary>
            /// An empty OnLoad skips the base form's load.
            /// </summary>
            protected override void OnLoad(EventArgs e) { }
        }

        [Fact]
        public void OkWithoutAStartDeviceKeepsTheAutoDeviceDialogOpen()
        {
            using (AutoDeviceDialog dialog = new AutoDeviceDialog())
            using (Timer timer = new Timer { Interval = 200 })
            {
                int step = 0;
                bool openAfterMessage = false;
                // Tick trace: the first tick finds no other form and posts the OK click; a later
                // tick finds the message box and closes it; the next one finds the dialog still
                // visible, records that and clicks Cancel.
                timer.Tick += (s, e) =>
                {
                    Form message = null;
                    foreach (Form f in Application.OpenForms)
                    {
                        // Any visible form other than the dialog counts as the message; if there
                        // are several, the last one found is taken.
                        if (f != dialog && f.Visible) message = f;
                    }
                    if (message != null)
                    {
                        message.Close();
                    }
                    else if (step++ == 0)
                    {
                        Button ok = (Button)dialog.Controls.Find("buttonOK", true)[0];
                        // The click is posted so that this tick returns first, since the OK
                        // handler's message box runs its own modal loop and the timer has to keep
                        // ticking in it.
                        dialog.BeginInvoke((Action)(() => ok.PerformClick()));
                    }
                    else if (dialog.Visible)
                    {
                        // Reached only after a message was closed while the dialog stayed open,
                        // which shows that OK did not close it.
                        openAfterMessage = true;
                        ((Button)dialog.Controls.Find("buttonCancel", true)[0]).PerformClick();
                    }
                };
                timer.Start();
                DialogResult result = dialog.ShowDialog();
                timer.Stop();

                Assert.True(openAfterMessage);
                // Cancel shows that the dialog ended through buttonCancel, not through OK.
                Assert.Equal(DialogResult.Cancel, result);
            }
        }
    }
}
