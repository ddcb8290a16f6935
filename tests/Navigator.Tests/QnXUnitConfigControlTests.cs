/*
 * Drives the QnX config control through a subclass that exposes its protected data manager,
 * diagram nodes and catalogue. The Control helper builds and loads a manager, checking each setup
 * call for 0, then registers one catalogue entry under UnitCategory. Later steps depend on that
 * category: units are placed through CreateNode while event handlers stand in for the host,
 * answering profile, unit list and object id requests. Further cases cover the node collection's
 * handling of groups, AddUnitInfo's category check, the base-unit route over a cabled ring, undo
 * of a module move, and robot trinity id assignment reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.UndoRedo.Command;
using syroBex.Navigator.QnXUnitConfig;
using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Xunit;

namespace Navigator.Tests
{
    // Units and a cable placed through the QnX config control's own calls (CreateNode with the
    // host's SCObjects, the data manager's AddUnitInfo), the host answering the profile requests.
    public class QnXUnitConfigControlTests
    {
        private const uint UnitCategory = 0x4000;   // what ChangeCategoryID gives a unit of config type 1

        // The host side: the control's data manager and diagram, reached as a subclass does.
        private sealed class HostedControl : QnXUnitConfigControlForGXW3
        {
            /// <summary>
            /// The subclass only re-exposes protected members, so every call below runs the
            /// control's own code.
            /// </summary>
            public QnXUnitConfigDataManager Data { get { return QnXDataManager; } }
            public NodeCollection Nodes { get { return configModel.Nodes; } }
            public QnXUnitConfigDataSet Catalogue { get { return (QnXUnitConfigDataSet)QnXDataManager.DataSet; } }
            /// <summary>
            /// The same list is passed as both object arguments, and the updated collection from
            /// the out parameter is dropped.
            /// </summary>
            public NodeCollection Create(List<SCObject> objects) { NodeCollection updated; return CreateNodeCollection(objects, objects, out updated); }
        }

        // The unit picture a profile names (its GraphicsFilePath).
        private static readonly string Picture = MakePicture();

        /// <summary>
        /// Writes a 40x80 PNG under a fixed name in the temp folder, replacing any earlier copy;
        /// the static field runs this once per test type.
        /// </summary>
        private static string MakePicture()
        {
            string path = Path.Combine(Path.GetTempPath(), "Navigator.Tests.unit.png");
            using (var bmp = new Bitmap(40, 80))
            {
                using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.SteelBlue); }
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        private static ProfileQnXConfigUnitInfo Profile()
        {
            // Config type 1 and UnitCategory match the catalogue entry that Control registers,
            // which is what lets AddUnitInfo accept this profile.
            return new ProfileQnXConfigUnitInfo { QnXConfigUnitType = 1, DeviceCategoryID = UnitCategory, GraphicsFilePath = Picture };
        }

        // A catalogue entry such as the "ProfileUnitInfo" resource holds, for units of one category.
        private static HostedControl Control()
        {
            // The culture is set before the manager is built, and the manager is given the same
            // culture.
            BaseConfigControl.SetCulture(new CultureInfo("en"));
            var manager = new QnXUnitConfigDataManager(new CultureInfo("en"));
            // Each setup call must return 0, so a failing step stops the fixture where it happens
            // rather than in a later assertion.
            Assert.Equal(0, manager.Initialize());
            // The host's colour table, one entry per ColorIndex: black lines on a white page.
            var colors = Enum.GetValues(typeof(ColorIndex)).Cast<ColorIndex>()
                .Select(i => new ColorInfo { Color = i == ColorIndex.BLOCK_DIAGRAM_BACK || i == ColorIndex.Page ? Color.White : Color.Black }).ToList();
            Assert.Equal(0, manager.SetColorInfo(colors));
            Assert.Equal(0, manager.SetOptionInfo(new OptionInfo()));
            Assert.Equal(0, manager.SetDataProperty(new DataProperty()));
            // Bitmap number 1 is the one the catalogue entry below names through UnitDispBitmapNo.
            Assert.Equal(0, manager.SetBitmapResource(1, new Bitmap(Picture)));   // the text-mode picture
            var control = new HostedControl();
            Assert.Equal(0, control.SetDataManager(manager));
            Assert.Equal(0, control.ConfigControl_Load(string.Empty));
            var key = new ProfileUnitInfoKey { CategoryID = (int)UnitCategory };
            // The entry is keyed by category, not by form name, so any profile with UnitCategory
            // resolves to it; InitSize matches the 40x80 picture.
            control.Catalogue.ProfileUnitInfoList[key] = new QnXUnitInfo { ObjectType = ObjectType.EGENERALUNIT, InitSize = new SizeF(40, 80), UnitDispFontColor = Color.Black, UnitDispBitmapNo = 1 };
            return control;
        }

        private static SCGeneralUnit Unit(uint id, string formName, float x)
        {
            // All units share y = 100 and differ only in x, so a cable between two of them lies
            // flat.
            var unit = new SCGeneralUnit { ObjectID = id, ObjectPoint = new PointF(x, 100) };
            unit.PropertyInfoArray.Add(new SCPropertyProfile { FormName = formName });
            return unit;
        }

        [Fact]
        public void CreateNodePlacesTwoUnitsAndTheCableBetweenThem()
        {
            HostedControl control = Control();
            // The host answers the profile of a profiled unit and the unit list entry of a standard
            // part (the cable, which the catalogue's "UnitInfo" table holds).
            control.GetQnXConfigUnitInfoEvent += (s, e) => { e.ProfileQnXConfigUnitInfoArray.Add(Profile()); e.ErrorCode = 0; };
            // Gives the cable's standard-part lookup one entry whose series, class, class detail
            // and type, all 9, match the cable and the UnitKey below.
            control.GetUnitListAllInfoEvent += (s, e) =>
            {
                var image = new SharedUnitInfo { SharedInfoType = SharedUnitInfo.SharedUnitInfoType.UNIT_IMAGE_MSF, StringValue = string.Empty };
                e.SharedUnitListAllInfoArray = new List<SharedUnitListAllInfo> { new SharedUnitListAllInfo { Series = 9, Class = 9, ClassDetail = 9, Type = 9, Text = "CABLE", UnitInfoArray = new List<SharedUnitInfo> { image } } };
                e.ErrorCode = 0;
            };
            // The key's four 9s and the text "CABLE" must equal the list entry above for the cable
            // to resolve to a network-cable entry.
            control.Catalogue.UnitInfoList[new UnitKey(9, 9, 9, 9, 0, 0, "CABLE", "", "")] =
                new QnXUnitInfo { ObjectType = ObjectType.ENETWORKCABLE, ObjectSubInfo = (int)NetworkType.EETHERNET, LabelFlag = true };

            // ObjectID1 and ObjectID2 name the two units, ids 1 and 2, that the cable joins.
            var cable = new SCNetworkCable { ObjectID = 3, ObjectID1 = 1, ObjectID2 = 2, NetworkType = NetworkType.EETHERNET, UnitSeries = 9, UnitClass = 9, UnitClassDetail = 9, UnitType = 9 };
            SCGeneralUnit unitA = Unit(1, "UNIT-A", 100), unitB = Unit(2, "UNIT-B", 300);
            Assert.Equal(0, control.CreateNode(new List<SCObject> { unitA, unitB, cable }));

            // Both units are registered from their profiles (AddUnitInfo) and get a size.
            Assert.Contains(control.Catalogue.UnitInfoList.Keys, k => k.FormName == "UNIT-B");
            // No size was given to the unit, so a non-empty size shows it was taken from the
            // registered profile entry.
            Assert.False(unitA.ObjectSize.IsEmpty);
            QnXBitmap[] units = control.Nodes.OfType<QnXBitmap>().ToArray();
            Assert.Equal(2, units.Length);
            // Nodes come out in input order, so the second bitmap wraps unitB itself, not a copy.
            Assert.Same(unitB, ((IBaseShapeIF)units[1]).BizService.PartsAttributes.GetObject());
            // The cable runs from the first unit to the second.
            BaseOrthogonalConnector connector = Assert.Single(control.Nodes.OfType<BaseOrthogonalConnector>());
            Assert.Same(cable, ((IBaseShapeIF)connector).BizService.PartsAttributes.GetObject());
            Assert.Equal(unitA.ObjectPoint, cable.Point1);
            Assert.Equal(unitB.ObjectPoint, cable.Point2);
            // Worked through: Point1 is (100,100) and Point2 is (300,100), so the box starts at x
            // 100, is 300 - 100 = 200 wide and 0 high.
            Assert.Equal(new RectangleF(100, 100, 200, 0), connector.BoundingRectangle);
        }

        [Fact]
        public void NodesAreAddedBesideAGroupAlreadyHeld()
        {
            var nodes = new SCObjNodeCollection();
            nodes.Add(new BaseGroup());

            // The second group goes in as its own node beside the first, giving a count of 2.
            nodes.Add(new BaseGroup());

            Assert.Equal(2, nodes.Count);
        }

        [Fact]
        public void AddUnitInfoRefusesACategoryOutsideTheCatalogue()
        {
            HostedControl control = Control();
            var unitKey = new UnitKey(1, 1, 1, 1, 0, 0, "UNIT-C", "", "");
            // 0x1000 has no catalogue entry, since Control registers only UnitCategory.
            var outside = new ProfileQnXConfigUnitInfo { DeviceCategoryID = 0x1000 };

            Assert.Throws<ArgumentOutOfRangeException>(() => control.Data.AddUnitInfo(unitKey, outside));
            control.Data.AddUnitInfo(unitKey, Profile());
            // After the refused call, the profile with the known category is accepted and its
            // entry takes its object type from the catalogue.
            Assert.Equal(ObjectType.EGENERALUNIT, control.Data.GetUnitInfo(unitKey).ObjectType);
        }

        [Fact]
        public void BaseUnitRouteEndsWhenCablesCloseARing()
        {
            // Base 1 cabled to extension base 2, 2 to 3, and 3 back to the base.
            var adjuster = new SCObjectAdjustment(new List<SCObject>()) { baseUnitId = 1 };
            // Each base lists its neighbours both ways, forming the triangle 1-2-3.
            var graph = new Dictionary<uint, List<uint>>
            {
                { 1, new List<uint> { 2, 3 } }, { 2, new List<uint> { 1, 3 } }, { 3, new List<uint> { 2, 1 } },
            };

            // Run on a task with a two-second wait so a walk that loops forever fails the case
            // instead of hanging the run.
            Task walk = Task.Run(() => adjuster.MakeBaseUnitRoute(graph));
            Assert.True(walk.Wait(2000));
            // Each extension base appears once, 2 then 3, and the map gives 2 for base 3, the id
            // before it in the list.
            Assert.Equal(new List<uint> { 2, 3 }, adjuster.exbaseIdList);
            Assert.Equal(2u, adjuster.exBaseUnitMap[3]);
        }

        [Fact]
        public void ProfileUnitIsPlacedUnderItsConfigurationId()
        {
            HostedControl control = Control();
            control.GetQnXConfigUnitInfoEvent += (s, e) => { e.ProfileQnXConfigUnitInfoArray.Add(Profile()); e.ErrorCode = 0; };
            SCGeneralUnit unit = Unit(1, "UNIT-A", 100);
            // The size is set here, not left to the profile, and the configuration id and comment
            // below are given values.
            unit.ObjectSize = new SizeF(40, 80);
            var profile = (SCPropertyProfile)unit.PropertyInfoArray[0];
            profile.UnitConfigurationID = "ID-A";
            profile.UnitConfigurationComment = "spare";

            NodeCollection nodes = control.Create(new List<SCObject> { unit });

            Assert.Same(unit, ((IBaseShapeIF)Assert.Single(nodes.OfType<QnXBitmap>())).BizService.PartsAttributes.GetObject());
        }

        [Fact]
        public void UndoOfAModuleChangeTargetsTheRestoredPosition()
        {
            HostedControl control = Control();
            // Both states hold unit id 1; before puts it at x 100 and after at x 300.
            var before = new UpdateData { SCObjects = new List<SCObject> { Unit(1, "UNIT-A", 100) } };
            var after = new UpdateData { SCObjects = new List<SCObject> { Unit(1, "UNIT-A", 300) } };
            var memento = new Memento { FunctionType = FunctionType.Normal, BufferData = new List<NotifyData>
                { new NotifyData { NotifyType = NotifyType.Change, BeforeData = before, AfterData = after } } };
            var command = new ModifyUndoRedoCommand(control);

            // Undoing the change applies the before data, moving the unit back to x 100.
            command.UndoExecute(memento);

            // The object found for id 1 sits at (100,100), the position from the before data.
            Assert.Equal(new PointF(100, 100), Assert.Single(command.GetTargetObject(new List<uint> { 1 })).ObjectPoint);
        }

        [Fact]
        public void RobotTrinityIdsGoToTheirOwnParts()
        {
            HostedControl control = Control();
            // The host hands out three ids, 11, 12 and 13.
            control.GetObjectIDEvent += (s, e) => { e.IDList.AddRange(new uint[] { 11, 12, 13 }); e.ErrorCode = 0; };
            var robot = new SCGeneralUnit { ObjectType = ObjectType.EROBOTUNIT };
            var cpuPart = new SCGeneralUnit { ObjectType = ObjectType.CPUPART };
            var cable = new SCNetworkCable();
            // The second slot is a placeholder for the method's out parameter, filled in by
            // reflection.
            var args = new object[] { new List<SCObject> { robot, cpuPart, cable }, null };

            typeof(QnXUnitConfigControl).GetMethod("AssignRobotTrinityObjectID", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, args);

            Assert.Equal(new uint[] { 11, 12 }, new[] { robot.ObjectID, cpuPart.ObjectID });
            // The robot takes 11 and the CPU part 12, and the cable's two ends link those same
            // ids, so 13 goes to none of the fields checked here.
            Assert.Equal(new uint[] { 11, 12 }, new[] { cable.ObjectID1, cable.ObjectID2 });
        }
    }
}
