using System.IO;
using Mileria.GXW3.Dialog.Comment.SettingDialog.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Xunit;

namespace Library.Tests
{
    public class CommentLoaderLanguageTests
    {
        // 253: the comment dialogs list a language with the title and comment number the project's
        // multi-comment setting gives it (the fixed-language comments, English the second); a title
        // the user set replaces the language's name; a language with no comment field is not listed.
        [Fact]
        public void LanguageTitleAndCommentNumberComeFromTheProjectSetting()
        {
            using (var provider = new EntityProvider())
            {
                IElement project = provider.CreateRoot("", Path.GetTempPath(), "Project");
                try
                {
                    var setting = (IMultiCommentSetting)provider.CreateElement(Types.MultiCommentSetting, "MultiCommentSetting", project);
                    setting.SetCmtTitle(1, "English (plant)");
                    var adapter = new DataAdapter();
                    string title = null;
                    int cmtNo = -1;
                    Assert.True(adapter.GetFixedLanguageTitle("en-US", ref title, ref cmtNo));
                    Assert.Equal("English (plant)", title);
                    Assert.Equal(1, cmtNo);
                    Assert.True(adapter.IsFixedLanguage(0));
                    Assert.False(adapter.GetFixedLanguageTitle("fr-FR", ref title, ref cmtNo));
                    Assert.False(adapter.IsFixedLanguage(7));
                }
                finally
                {
                    provider.DeleteElement(ref project);
                }
            }
        }
    }
}
