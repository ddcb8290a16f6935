/*
 * Exercises the service proxies the way callers reach them: each test asks a new ServiceProvider
 * for an interface, checks the proxy it gets, then drives it through calls whose order matters.
 * Registering comes before freeing, setting a parameter before executing, and backing up before
 * deleting and rolling back. One test builds a proxy directly to see how it answers when no native
 * service is behind it.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Native.SourcePositionInfo;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Xunit;

namespace Standard.Tests
{
    /// <summary>The service proxies of 071 and 153, attached as the service broker attaches them.</summary>
    public class ProxyTests
    {
        // The service bus reads the app version on first use: the registry the AppEnvironment tests
        // check is set up before that.
        static ProxyTests()
        {
            // RunClassConstructor runs that type's static constructor at most once, so the setup
            // order holds whichever test class the runner loads first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AppEnvironmentTests).TypeHandle);
        }

        [Fact]
        public void DeviceMemoryCsvExportRunsOnlyWhileANativeServiceIsAttached()
        {
            // As the device memory window asks for it: by interface, from the service bus.
            IDeviceMemoryImportExportController service;
            // ProvideService returns true and fills the out parameter; the IsType check fails the
            // test if anything other than the proxy type comes back.
            Assert.True(new ServiceProvider().ProvideService(out service));
            var proxy = Assert.IsType<DeviceMemoryImportExportControllerProxy>(service);
            Assert.False(proxy.IsEmpty());
            proxy.CsvExport(1, 42ul);

            // Dispose detaches the native service; afterwards the proxy reports empty, and each
            // call throws instead of being forwarded.
            proxy.Dispose();
            Assert.True(proxy.IsEmpty());
            var error = Assert.Throws<DeviceMemoryApplicationException>(() => proxy.CsvExport(1, 42ul));
            // A detached proxy reports ErrorCode.SystemError in the exception it throws.
            Assert.Equal(ErrorCode.SystemError, error.Code);
        }

        [Fact]
        public void ConditionedDeviceTestFreeStopsAtTheFirstUnregisteredEntry()
        {
            ICondDeviceTestController proxy;
            Assert.True(new ServiceProvider().ProvideService(out proxy));
            var m0 = new ST_CONDDEVICETEST_INFO_MNG { szFileName = "MAIN", dwStepNo = 10, szDeviceName = "M0" };
            var d0 = new ST_CONDDEVICETEST_INFO_MNG { szFileName = "MAIN", dwStepNo = 20, szDeviceName = "D0" };
            var y0 = new ST_CONDDEVICETEST_INFO_MNG { szFileName = "MAIN", dwStepNo = 30, szDeviceName = "Y0" };
            int errorIndex;
            uint errCode = 0u;
            // Registers M0 and D0 only; Y0 is never registered, so it is the entry the later free
            // call stops at.
            Assert.True(proxy.ConditionedDeviceTestRegist2(new List<ST_CONDDEVICETEST_INFO_MNG> { m0, d0 }, out errorIndex, ref errCode));

            // Free walks the list in order: M0 at index 0 is freed, and Y0 at index 1 is not
            // registered. The call therefore fails, reports index 1 with a nonzero error code, and
            // never reaches D0.
            Assert.False(proxy.ConditionedDeviceTestFree2(new List<ST_CONDDEVICETEST_INFO_MNG> { m0, y0, d0 }, out errorIndex, ref errCode));
            Assert.Equal(1, errorIndex);
            Assert.NotEqual(0u, errCode);

            List<ST_CONDDEVICETEST_INFO_MNG> left;
            // Only D0 is left, and Assert.Same shows that the proxy hands back the very instance
            // that was registered.
            Assert.True(proxy.GetConditionedDeviceTest2(out left, ref errCode));
            Assert.Same(d0, Assert.Single(left));
        }

        [Fact]
        public void LabelDataIsWrittenToTheDriveOnlyOnExecute()
        {
            ICommonOperationController proxy;
            Assert.True(new ServiceProvider().ProvideService(out proxy));
            int rc;
            string label;
            // Executing before any parameter is set fails with a nonzero return.
            Assert.NotEqual(0, proxy.ExecuteWriteLabelData(0, 0, out rc));

            proxy.SetWriteLabelDataParameter(0, 0, "LABELS", 2, out rc);
            // Setting the parameter alone does not make the label data readable; the read fails
            // until ExecuteWriteLabelData has run.
            Assert.NotEqual(0, proxy.GetLabelData(0, 0, 2, out label, out rc));
            Assert.Equal(0, proxy.ExecuteWriteLabelData(0, 0, out rc));
            // After execute, reading the same slot, 2, returns the text that was set.
            Assert.Equal(0, proxy.GetLabelData(0, 0, 2, out label, out rc));
            Assert.Equal("LABELS", label);
        }

        [Fact]
        public void ProxyWithoutNativeServiceAnswersWithTheSystemError()
        {
            var proxy = new CommonOperationControllerProxy();
            // A proxy made with new, rather than obtained from the ServiceProvider, has no native
            // service attached.
            Assert.True(proxy.IsEmpty());
            int rc;
            // Both the return value and the out rc are -1 when nothing is attached.
            Assert.Equal(-1, proxy.SetInitialParameter(1, 2, out rc));
            Assert.Equal(-1, rc);
        }
    
        [Fact]
        public void SourcePositionOffsetMapsBackToItsBlockAndARollBackRestoresTheDeletedFile()
        {
            ISourcePositionInfoController proxy;
            Assert.True(new ServiceProvider().ProvideService(out proxy));
            var block = new GuidId("{0A1B2C3D-4E5F-6071-8293-A4B5C6D7E8F9}");
            // Records one entry for file id 77: body 5, mil id 3, offset 120, in the given block.
            // GetIDs and GetBlockMilOffset look it up from either end.
            SourcePositionEngine.Record(77ul, new PositionRecord { BodyId = 5ul, BlockId = block.Guid, MilId = 3u, MilOffset = 120u, ByteSize = 4u, EditorPos = "0,1" });

            ulong bodyId;
            GuidId blockId;
            uint milId;
            // Offset 120 in file 77 maps back to the block, body 5 and mil id 3.
            Assert.True(proxy.GetIDs(77ul, 120u, out bodyId, out blockId, out milId));
            Assert.Equal(block, blockId);
            Assert.Equal(5ul, bodyId);
            Assert.Equal(3u, milId);

            // The backup must come before the delete: once the file is deleted lookups fail, and
            // the rollback restores what was backed up.
            Assert.True(proxy.BackUpSourcePositionInfoFile(77ul));
            Assert.True(proxy.DeleteSourcePositionFile(77ul));
            Assert.False(proxy.GetIDs(77ul, 120u, out bodyId, out blockId, out milId));
            Assert.True(proxy.RollBackSourcePositionInfoFile(77ul));
            uint offset;
            // The reverse lookup after the rollback gives offset 120 again for body 5 and the
            // block, so the same record came back.
            Assert.True(proxy.GetBlockMilOffset(77ul, 5ul, block, out offset));
            Assert.Equal(120u, offset);
        }
    }
}
