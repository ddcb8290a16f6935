/*
 * Drives three dialogs and one helper class with no user: it makes static formatting calls,
 * invokes private click and validation handlers by reflection on live forms, and reads the results
 * back through public properties. Call and Find do the shared lookup work. ZoomInfo supplies fixed
 * scale limits and a starting scale, which the zoom dialog reads on Initialize and writes to on
 * OK.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Project.Managed.InputOutputDlgCommon;
using Mileria.GXW3.Dialog.XmlImport.SameNameDialog;
using Mileria.GXW3.Dialog.Zoom.Managed.Impl;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;

namespace Dialogs.Tests
{
    public class DialogJobTests
    {
        /// <summary>
        /// Looks the method up by name among public and non-public instance members, then invokes
        /// it. The lookup yields null when nothing matches, and the invoke then throws. Overloads
        /// sharing the name make the lookup itself throw, so each name used here must be unique on
        /// its type.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Searches the form's whole control tree, not just its direct children, and takes the
        /// first match. No match throws on the index, and a control of another type throws on the
        /// cast.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // 295: the IP address an I/O dialog shows, and the main unit test.
        [Fact]
        public void IoCommonFormatsAddressesAndKnowsTheBaseUnit()
        {
            // Each byte of the value becomes one dotted part, high byte first: C0, A8, 00 and 0A
            // give 192.168.0.10.
            Assert.Equal("192.168.0.10", IoDlgCommonFunction.ConvertIpAddress(0xC0A8000AUL));
            // A zero address is shown as empty text rather than as four zero parts.
            Assert.Equal("", IoDlgCommonFunction.ConvertIpAddress(0));
            Assert.True(IoDlgCommonFunction.IsBaseUnit(0x8000));
            Assert.False(IoDlgCommonFunction.IsBaseUnit(0x8001));
        }

        // 199: the button pressed and the "apply to all" box are what the import reads back.
        [Fact]
        public void SameNameDialogReportsTheChoice()
        {
            using (var dlg = new SameNameDialog())
            {
                // The handler is invoked directly with the dialog as sender, so no real click or
                // modal loop is needed.
                Call(dlg, "buttonReplace_Click", dlg, EventArgs.Empty);
                // The box is checked after the click and the next assertion still sees it, so the
                // property follows the box's current state.
                Find<CheckBox>(dlg, "applyCheckBox").Checked = true;
                Assert.Equal(SameNameDialog.Buttons.Replace, dlg.PressedButton);
                Assert.True(dlg.ApplyToAllObjects);
                // A later press replaces the earlier choice.
                Call(dlg, "buttonSkip_Click", dlg, EventArgs.Empty);
                Assert.Equal(SameNameDialog.Buttons.Skip, dlg.PressedButton);
            }
        }

        /// <summary>
        /// The scale limits 10 to 400 and the starting scale 120 bound what the dialog accepts. The
        /// zoom methods do nothing, and ZoomRate follows DispScale.
        /// </summary>
        private class ZoomInfo : Element, IZoomInfo
        {
            public bool ZoomEnable { get; set; } = true;
            public bool AutoZoomEnable { get; set; } = true;
            public bool AutoZoom { get; set; }
            public ushort DispScaleMin => 10;
            public ushort DispScaleMax => 400;
            public ushort DispScale { get; set; } = 120;
            public bool AllChangeScale { get; set; }
            public void ZoomIn(int iRates) { }
            public void ZoomIn() { }
            public void ZoomOut(int iRates) { }
            public void ZoomOut() { }
            public bool CanZoomIn => true;
            public bool CanZoomOut => true;
            public ushort ZoomRate => DispScale;
            public void Clear() { }
        }

        // 200: OK writes the chosen scale back; automatic zoom keeps the scale and sets the flag.
        [Fact]
        public void ZoomDialogSavesTheChosenScale()
        {
            var info = new ZoomInfo();
            using (var dlg = new ZoomDialog())
            {
                // The dialog takes its starting scale from DispScale, hence 120.
                dlg.Initialize(info, true);
                Assert.Equal(120u, dlg.Scale);
                Find<RadioButton>(dlg, "radioButton150percent").Checked = true;
                // The test expects ZoomSetting, set before OK, to come back as AllChangeScale.
                dlg.ZoomSetting = true;
                Call(dlg, "buttonOK_Click", dlg, EventArgs.Empty);
                Assert.Equal(150, info.DispScale);
                Assert.False(info.AutoZoom);
                Assert.True(info.AllChangeScale);

                // With automatic zoom on, OK sets AutoZoom but leaves DispScale at the 150 stored
                // by the previous OK.
                dlg.AutoScale = true;
                Call(dlg, "buttonOK_Click", dlg, EventArgs.Empty);
                Assert.True(info.AutoZoom);
                Assert.Equal(150, info.DispScale);
            }
        }

        [Fact]
        public void ZoomDialogRejectsTextOutsideTheRange()
        {
            using (var dlg = new ZoomDialog())
            {
                dlg.Initialize(new ZoomInfo(), true);
                // The second slot receives the out parameter: reflection writes the message back
                // into this array, so it must be read from args after the call.
                var args = new object[] { "500", null };
                // 500 is above DispScaleMax of 400, so it fails and a message is produced.
                Assert.False((bool)Call(dlg, "SpecifyTextValidate", args));
                Assert.False(string.IsNullOrEmpty((string)args[1]));
                args = new object[] { "abc", null };
                Assert.False((bool)Call(dlg, "SpecifyTextValidate", args));
                args = new object[] { "200", null };
                Assert.True((bool)Call(dlg, "SpecifyTextValidate", args));
                // An accepted value leaves the message null.
                Assert.Null(args[1]);
            }
        }
    }
}
