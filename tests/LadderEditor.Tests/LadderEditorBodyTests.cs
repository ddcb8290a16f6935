using System;
using System.IO;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Xunit;

namespace LadderEditor.Tests
{
    public class LadderEditorBodyTests
    {
        [Fact]
        public void Probe()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", dir, "Project");
                var prj = provider.CreateElement(Types.Project, "Project", project);
                var pou = provider.CreateElement(Types.FbPou, "FB1", prj);
                provider.CreateElement(Types.LocalLabel, "LocalLabel", pou);
                var body = (ILdBody)provider.CreateElement(Types.LdBody, "Body", pou);
                body.InitializeLadderStorage();
                var control = new LDEditorControl();
                try { control.IntializeEditor(body.Id, true); Console.WriteLine("OPENED"); }
                catch (Exception e) { Console.WriteLine("STOP: " + e); }
                provider.DeleteElement(ref project);
            }
        }
    }
}
