using System.Collections.Generic;
using System.Drawing;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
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
    }
}
