using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Native;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Utility.Managed.Parameter;
using Xunit;
using Db = Mileria.GXW3.Entity.Native.Database;

namespace Parameter.Tests
{
    /// <summary>
    /// The link transfer editor's row data (269's LinkTransferData), as the link transfer dialog
    /// sets a row's transfer point count from the typed text, with the device limits the parameter
    /// data service gives for the project's link transfer element.
    /// </summary>
    public class LinkTransferTests
    {
        static LinkTransferTests()
        {
            new PartsEditorTests();
        }

        // A count typed in point-input mode sets the source end from the source start and the
        // destination end from the destination start.
        [Fact]
        public void Typed_transfer_points_move_both_end_devices()
        {
            ParameterDataEngine.Put(null, "GetWndInfo_LinkTransferSetting", new ST_PARAM_WNDINFO_LINKTRANSFER_SETTING
            {
                stItemInfo = new List<ST_PARAM_WNDINFO_LINKTRANSFER_ITEM>
                {
                    new ST_PARAM_WNDINFO_LINKTRANSFER_ITEM { dwDevCode = 0xA0, szItemKey1 = "NetUnit", dwExtendKey = 0, dwPointMin = 16, dwPointMax = 0x2000, dwInputUnit = 16, dwStartEndLength = 4 },
                },
            });
            using (var provider = new EntityProvider())
            {
                var project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                var element = (IElement)provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterLinkTransfer, "LinkTransfer", project);
                Db.SetValue(Db.Get(element.Id), "OpenCpuInfo", new ST_PARAM_CPU_INFO(2));

                var row = new LinkTransferData();
                row.SrcDevice = new ST_VIEW_EDEVICE { ucDevCode = 0xA0, dwDevNo = 0x100, UnitkindName = "NetUnit" };
                row.DstDevice = new ST_VIEW_EDEVICE { ucDevCode = 0xA0, dwDevNo = 0x200, UnitkindName = "NetUnit" };
                var setTransferPoint = typeof(LinkTransferData).GetMethod("SetTransferPoint", BindingFlags.Instance | BindingFlags.NonPublic);
                object[] args = { "32", true, false, false, false };

                Assert.True((bool)setTransferPoint.Invoke(row, args));
                Assert.True((bool)args[2], "modified");
                Assert.Equal(32u, row.TransferPoint);
                Assert.Equal(0x11Fu, row.SrcEndDeviceNo);
                Assert.Equal(0x21Fu, row.DstEndDeviceNo);
            }
        }
    }
}
