using System.IO;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor;
using Xunit;

namespace ProfileData.Tests
{
    [Collection("Project root")]
    public class ProfileDataEditorTests
    {
        [Fact]
        public void EditorOpensOnlyAProfileElement()
        {
            using (var provider = new EntityProvider())
            {
                IRoot project = provider.FindRoot("Project") ?? provider.CreateRoot("", Path.GetTempPath(), "Project");
                // The cam editor (profile type 99) on an element that is no profile, and on an id
                // that names no element: neither opens.
                using (var editor = new CamSplineInterpolationEditor())
                {
                    Assert.False(editor.Initialize(project.Id, 0, 0, 99));
                }
                Assert.False(new DataAccessor().Initialize(ulong.MaxValue - 7, 0, 0, 99));
            }
        }
    }
}
