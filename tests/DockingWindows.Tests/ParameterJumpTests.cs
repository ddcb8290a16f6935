using System.IO;
using System.Linq;
using Mileria.GXW3.Controller.Action.Native;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using ProjectTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using Xunit;

namespace DockingWindows.Tests
{
    public class ParameterJumpTests
    {
        // 076's guidance jump hands its jump string to the suite's jump action (097's proxy on the
        // bus); with no element of its type in the project it jumps nowhere.
        [Fact]
        public void AJumpGoesThroughTheJumpActionWithTheElementsIdAndItsItem()
        {
            using (var provider = new EntityProvider())
            {
                var jump = new ParameterJump { dwElementType = ProjectTypes.PrgPou, szNodeID = "N1", szItemID = "I2", szJumpKind = "K" };
                var project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                Assert.False(jump.DoJump());

                IElement pou = provider.CreateElement(ProjectTypes.PrgPou, "MAIN", project);
                Assert.True(jump.DoJump());
                Assert.Equal("Jump(ID=" + pou.Id + "\tPI=ChildElementID=,NodeID=N1,SubInfo=,SubInfo2=,ItemID=I2\tT=K)", ActionEngine.Requests().Last());
            }
        }
    }
}
