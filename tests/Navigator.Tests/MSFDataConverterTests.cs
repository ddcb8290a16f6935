/*
 * Round-trips managed config objects through their native layouts with the converter's paired
 * overloads and checks that the fields come back. The same data goes one way into a native struct
 * and then back into a fresh managed object. Other cases check that Clone keeps standby and
 * transmit-speed values and that an empty unit list answers no shared info. A final case stores
 * two ids to an archive and loads them from a cut copy of its bytes, expecting an end-of-file
 * error.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using syroBex.Navigator.Config.MSFData;
using Xunit;

namespace Navigator.Tests
{
    /// <summary>
    /// Declared unsafe because the converters and the archive hand back and take raw native
    /// pointers.
    /// </summary>
    public unsafe class MSFDataConverterTests
    {
        [Fact]
        public void UnitRoundTripsThroughTheNativeLayout()
        {
            SCUnit unit = new SCUnit();
            unit.ObjectID = 7;
            unit.ObjectName = "CPU1";
            unit.Comment1 = "main rack";
            unit.ObjectPoint = new PointF(12.5f, 3f);
            unit.SlotNumber = 3;
            SCPropertyConnectionPoint points = new SCPropertyConnectionPoint();
            points.ConnectionPointArray.Add("CH1");
            points.ConnectionTypeArray.Add(ConnectPointType.ECONNECTPOINTTYPE_SERIAL);
            unit.PropertyInfoArray.Add(points);

            // The typed null picks the managed-to-native overload and gives it no existing struct
            // to fill; the pointer it returns feeds straight into the reverse overload.
            CPNVSCUnit* native = CWOFXVUnitConverter.ConvertSCObject(unit, (CPNVSCUnit*)null);
            SCUnit back = CWOFXVUnitConverter.ConvertSCObject(native, (SCUnit)null);

            Assert.Equal(7u, back.ObjectID);
            // ObjectType is never assigned above, so EUNIT must come from the unit's own type
            // surviving the round trip.
            Assert.Equal(ObjectType.EUNIT, back.ObjectType);
            Assert.Equal("CPU1", back.ObjectName);
            Assert.Equal("main rack", back.Comment1);
            Assert.Equal(new PointF(12.5f, 3f), back.ObjectPoint);
            Assert.Equal((ushort)3, back.SlotNumber);
            // Single means the one property added comes back with no extras, and IsType means its
            // concrete class is kept, not just the base type.
            SCPropertyConnectionPoint backPoints = Assert.IsType<SCPropertyConnectionPoint>(Assert.Single(back.PropertyInfoArray));
            Assert.Equal(new List<string> { "CH1" }, backPoints.ConnectionPointArray);
            Assert.Equal(new List<ConnectPointType> { ConnectPointType.ECONNECTPOINTTYPE_SERIAL }, backPoints.ConnectionTypeArray);
        }

        [Fact]
        public void ChannelListIsPaddedAndFilledFromTheNativeArray()
        {
            SCParameterGOT got = new SCParameterGOT();
            SCParameterCH channel = new SCParameterCH();
            channel.StationNo = 5;
            channel.IPAddress.AddRange(new byte[] { 192, 168, 3, 39 });
            got.CHArray.Add(channel);

            CPNVSCParameterGOT* native = CWOFXVUnitConverter.ConvertSCParameterInfo(got, (CPNVSCParameterGOT*)null);
            SCParameterGOT back = CWOFXVUnitConverter.ConvertSCParameterInfo(native, (SCParameterGOT)null);

            // Exactly one channel is read back even though the native side pads its array, so the
            // padding entries must not reappear as channels.
            SCParameterCH backChannel = Assert.Single(back.CHArray);
            Assert.Equal(5u, backChannel.StationNo);
            Assert.Equal(new byte[] { 192, 168, 3, 39 }, backChannel.IPAddress);
        }

        [Fact]
        public void CopyOfAStandbyUnitStaysTheStandbyOfItsMain()
        {
            SCUnit standby = new SCUnit();
            standby.StandbyUnit = true;
            standby.RedundantObjectID = 7;

            // Clone returns object, hence the cast; the copy must keep both the standby flag and
            // the id of the unit it backs up.
            SCUnit copy = (SCUnit)standby.Clone();

            Assert.True(copy.StandbyUnit);
            Assert.Equal(7ul, copy.RedundantObjectID);
        }

        [Fact]
        public void CopyOfATenMegabitCCLinkUnitIsNotTakenForFiveMegabit()
        {
            SCCCLinkUnitInfo unit = new SCCCLinkUnitInfo();
            unit.TransmitSpeed = SCCCLinkUnitInfo.ETransmitSpeed.CCLINK_10M;

            SCCCLinkUnitInfo copy = (SCCCLinkUnitInfo)unit.Clone();

            Assert.NotEqual(SCCCLinkUnitInfo.ETransmitSpeed.CCLINK_5M, copy.TransmitSpeed);
            // Ties the enum's 5M value to the byte constant in SCPropertyExtend, so the inequality
            // above rests on the same numbering the property layer uses.
            Assert.Equal(SCPropertyExtend.TRANSMITSPEED_CCLINK_5M, (byte)SCCCLinkUnitInfo.ETransmitSpeed.CCLINK_5M);
        }

        [Fact]
        public void UnitListWithoutUnitInfoHasNoEntryOfAnyType()
        {
            SharedUnitListAllInfo info = new SharedUnitListAllInfo();

            // No UnitInfoArray is filled, so looking up the image entry has nothing to match and
            // must give null.
            Assert.Null(info.GetSharedUnitInfo(SharedUnitInfo.SharedUnitInfoType.UNIT_IMAGE_MSF));
        }

        [Fact]
        public void LoadingATruncatedArchiveRaisesEndOfFile()
        {
            MemoryStream stream = new MemoryStream();
            CArchive* store = CArchive.Open(stream, CArchive.store);
            // stackalloc keeps both buffers on the stack for this method only, which the
            // pointer-based SerializeElements needs.
            uint* ids = stackalloc uint[2];
            ids[0] = 11;
            ids[1] = 12;
            Module1.SerializeElements(store, ids, 2);
            // Closed before ToArray so that everything stored has reached the memory stream.
            CArchive.Close(store);

            // Only the first six stored bytes are offered to the loading archive, so reading back
            // both ids has to run out of data.
            CArchive* load = CArchive.Open(new MemoryStream(stream.ToArray(), 0, 6), CArchive.load);
            uint* read = stackalloc uint[2];
            CArchiveException error = Assert.Throws<CArchiveException>(() => Module1.SerializeElements(load, read, 2));
            // The cause field, not just the exception type, must say end of file.
            Assert.Equal(CArchiveException.endOfFile, error.m_cause);
        }
    }
}
