using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using Xunit;

namespace Navigator.Tests
{
    // Shapes of the network diagram as the config controls create them from stored objects.
    public class DiagramShapeTests
    {
        [Fact]
        public void BusLineKeepsTheStartNumberItWasCreatedWith()
        {
            // NodeFactory builds a bus line from the stored StartIndexNo; the main line writes
            // StartNo back into it when saving.
            var line = new BaseBusLine(new PointF(0, 0), new PointF(200, 0), 5, 3);
            // The stand-in line reports no width, so the first port Init lays out is added here
            // with the Tag Init gives it.
            if (line.Ports.Count == 0)
            {
                line.Ports.Add(new BaseConnectionPoint { Tag = (short)0 });
            }
            Assert.Equal((short)5, line.StartNo);
        }

        [Fact]
        public void BitmapLaidOutAgainWithNoPointsDropsItsPortsWithoutThrowing()
        {
            var node = new BaseBitmap(new RectangleF(0, 0, 40, 40));
            node.CreateConnections(new List<ConnectionPointLayout> { new ConnectionPointLayout(), new ConnectionPointLayout() });
            node.CreateConnections(new List<ConnectionPointLayout>());
            Assert.Equal(0, node.Ports.Count);
        }

        [Fact]
        public void ParameterLabelsRebuiltForMorePointsKeepTheInitialTextAndNoEmptyEntry()
        {
            // A GOT lays its station labels out again with SetParameterInfo when its points change.
            BaseConfigControl.SetCulture(new CultureInfo("en"));
            var node = new BaseBitmap(new RectangleF(0, 0, 40, 40));
            node.CreateConnections(new List<ConnectionPointLayout> { new ConnectionPointLayout(), new ConnectionPointLayout() });
            node.InitialText = "GOT";
            var first = new ConnectionPointProperty { StationNoString = "1" };
            node.SetParameterInfo(new List<ConnectionPointProperty> { first });
            node.SetParameterInfo(new List<ConnectionPointProperty> { first, new ConnectionPointProperty { StationNoString = "2" } });

            Assert.DoesNotContain(null, node.Labels.Cast<BaseLabel>());
            Assert.Equal(new[] { ToolDefine.LABELTYPE_STATIONNO, ToolDefine.LABELTYPE_STATIONNO, ToolDefine.LABELTYPE_INITIALTEXT },
                node.Labels.Cast<BaseLabel>().Select(label => label.TypeKey));
        }

        [Fact]
        public void CopiedGroupHoldingALineIsMeasuredByItsOwnExtent()
        {
            // Copying in the FXV unit configuration groups the copied nodes, cables included, and
            // measures that group for the clipboard picture.
            var group = new BaseGroup();
            // The stand-in nodes take their place from the pin point and size alone.
            var unit = new BaseBitmap(new RectangleF(0, 0, 40, 40)) { PinPoint = new PointF(300, 200) };
            var cable = new BaseLine(new PointF(300, 260), new PointF(340, 260)) { PinPoint = new PointF(300, 260), Size = new SizeF(40, 0) };
            group.AppendChild(unit);
            group.AppendChild(cable);
            var nodes = new ClipboardNodeCollectionFXVUnit(Guid.Empty);
            nodes.Add(group);

            RectangleF rect = nodes.GetBoundingRectRender();

            Assert.InRange(rect.Width, 40, 50);
            Assert.InRange(rect.Height, 60, 70);
        }

        [Fact]
        public void BusLineEndingLeftOfTheModelMovesRightByItsOvershoot()
        {
            // A model 1000 wide; the line runs from x 50 to x -20.
            var model = new BaseModel();
            model.AppendChild(new Syncfusion.Windows.Forms.Diagram.Rectangle(0, 0, 1000, 800));
            PointF start = new PointF(50, 100), end = new PointF(-20, 100);

            model.AdjustBusLinePosition(ref start, ref end);

            Assert.Equal(new PointF(70, 100), start);
            Assert.Equal(new PointF(0, 100), end);
        }

        // A unit whose info lists connected units: a checked unit (IsChecUnit).
        private sealed class CheckedUnitAttributes : PartsAttributes
        {
            public CheckedUnitAttributes() : base(new SCGeneralUnit()) { }
            public override AbstractUnitInfo SpecificUnitInfo { get { return new UnitInfo { ConnectedUnitList = new List<uint>() }; } }
        }

        private sealed class DragController : BaseDiagramController
        {
            // The pointer is given in diagram coordinates already.
            protected override PointF GetLocalPoint(Node node, int eX, int eY) { return new PointF(eX, eY); }
        }

        private sealed class DragDiagram : Syncfusion.Windows.Forms.Diagram.Controls.Diagram
        {
            public override DiagramController CreateController() { return new DragController(); }
        }

        [Fact]
        public void DraggingACheckedUnitOverTheDiagramKeepsItsLabelInTheDraggedNodes()
        {
            var unit = new BaseFieldNetwork(new RectangleF(0, 0, 40, 40));
            unit.BizService = new QnXPartsUnit { PartsAttributes = new CheckedUnitAttributes() };
            var label = new BaseText(string.Empty) { Pair = unit };
            unit.Pair = label;
            var model = new BaseModel { UtilitiesManager = new BaseUtilities() };
            model.TempNodeCollection.Add(unit);
            model.TempNodeCollection.Add(label);
            var diagram = new DragDiagram { Model = model };

            ((BaseDiagramController)diagram.Controller).OnDragOver(new DragEventArgs(null, 0, 100, 100, DragDropEffects.Copy, DragDropEffects.Copy));

            Assert.Equal(new Node[] { unit, label }, model.TempNodeCollection.Cast<Node>());
        }
    }
}
