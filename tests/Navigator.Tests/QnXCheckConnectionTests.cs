/*
 * Builds diagram nodes whose attributes return a chosen profile, with a series name and a base
 * kind, and runs the connection checker on them. The base and unit helpers wrap the same profiled
 * attributes in a base-unit or unit bitmap, so the series check reads its data only from those
 * profiles. Each call's ErrorCode is compared: 0 accepts, and refusals give other codes depending
 * on which side mismatches. The general GOT case reaches a private check through reflection and
 * reads its two out results back from the argument array.
 */
using System.Drawing;
using System.Reflection;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using Xunit;

namespace Navigator.Tests
{
    // The unit check the QnX config control runs when a unit is put on a base unit's slot
    // (QnXModel.QnXCheckManager.CheckBaseUnitSeries).
    public class QnXCheckConnectionTests
    {
        // Attributes as the host's unit tables give them: the unit's profile (series, base kind).
        private sealed class ProfiledAttributes : PartsAttributes
        {
            /// <summary>
            /// Held as given and handed out unchanged by GetProfileInfo, so each node's series and
            /// base kind come from the test's arguments alone.
            /// </summary>
            private readonly ProfileQnXConfigUnitInfo profile;
            public ProfiledAttributes(SCObject obj, ProfileQnXConfigUnitInfo profile) : base(obj) { this.profile = profile; }
            public override object GetProfileInfo() { return profile; }
        }

        private static PartsAttributes Attributes(SCObject obj, string series, uint baseType)
        {
            // The object also carries a profile property, alongside the profile that
            // GetProfileInfo answers.
            obj.PropertyInfoArray.Add(new SCPropertyProfile());
            return new ProfiledAttributes(obj, new ProfileQnXConfigUnitInfo { CommIFTypeID = series, BaseType = baseType });
        }

        private static QnXBaseUnitBitmap Base(string series, uint baseType)
        {
            var node = new QnXBaseUnitBitmap(new RectangleF(0, 0, 200, 40));
            // The base node gets a QnXPartsBaseUnit service over an SCBaseUnit, while the unit
            // node below gets QnXPartsUnit over an SCUnit.
            node.BizService = new QnXPartsBaseUnit { PartsAttributes = Attributes(new SCBaseUnit(ObjectType.EBASEUNIT), series, baseType) };
            return node;
        }

        private static QnXBitmap Unit(string series)
        {
            var node = new QnXBitmap(new RectangleF(0, 0, 20, 40));
            node.BizService = new QnXPartsUnit { PartsAttributes = Attributes(new SCUnit(), series, 0) };
            return node;
        }

        [Fact]
        public void BaseUnitSeriesCheckRefusesAMismatchedUnitAndAcceptsAMatchingOne()
        {
            var check = new QnXCheckConnection();
            // Basic base (kind 0) of the R series.
            Assert.Equal(0u, (uint)check.CheckBaseUnitSeries(Base("R_Series", 0), Unit("R_Series")).ErrorCode);
            // The two refusals differ: a Q unit on an R basic base answers 3, while an R unit on a
            // Q base answers 2.
            Assert.Equal(3u, (uint)check.CheckBaseUnitSeries(Base("R_Series", 0), Unit("Q_Series")).ErrorCode);
            Assert.Equal(2u, (uint)check.CheckBaseUnitSeries(Base("Q_Series", 0), Unit("R_Series")).ErrorCode);
            // A Q-base extension (kind 2) takes Q series units only.
            Assert.Equal(0u, (uint)check.CheckBaseUnitSeries(Base("R_Series", 2), Unit("Q_Series")).ErrorCode);
            // On the kind-2 base the R unit, which a kind-0 R base accepts, is refused with 2.
            Assert.Equal(2u, (uint)check.CheckBaseUnitSeries(Base("R_Series", 2), Unit("R_Series")).ErrorCode);
            // Units fitting every series pass on any base.
            Assert.Equal(0u, (uint)check.CheckBaseUnitSeries(Base("Q_Series", 0), Unit("All_Series")).ErrorCode);
        }

        [Fact]
        public void GeneralGotRefusesALinkOntoItsSerialThroughPort()
        {
            // A general GOT (object key OBJ_TY_X_GENERAL_GOT) whose point is a serial through port.
            var got = new SCGeneralUnit { UnitSeries = 0x7C, UnitClass = 0x02, UnitClassDetail = 0x01, UnitType = 0x01 };
            var point = new SCPropertyConnectionPoint();
            point.ConnectionTypeArray.Add(ConnectPointType.TP_SERIAL_T);
            got.PropertyInfoArray.Add(point);
            var to = new QnXPartsUnit { PartsAttributes = new PartsAttributes(got) };
            var from = new QnXPartsUnit { PartsAttributes = new PartsAttributes(new SCUnit()) };

            // Slots 4 and 5 are placeholders for the method's out parameters; reflection writes
            // their results back into this same array.
            var args = new object[] { ConnectPointType.TP_SERIAL_T, ConnectPointType.TP_SERIAL_T, from, to, null, null };
            // The method is private, so it is found by name with NonPublic and Instance; a renamed
            // method would make GetMethod return null here.
            typeof(QnXCheckConnection).GetMethod("HasGeneralGOTConnectInOutCheck", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new QnXCheckConnection(), args);

            // The link is refused: the first out value is false and the second carries error code
            // 12308.
            Assert.False((bool)args[4]);
            Assert.Equal(12308, (int)args[5]);
        }
    }
}
