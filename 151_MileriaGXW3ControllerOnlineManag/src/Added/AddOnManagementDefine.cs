// Written from its callers (the add-on management and consistency check dialogs): the language
// in which add-on texts (help text, function names: their "en-US", "ja-JP", "zh-CN" entries) are
// shown.
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.AddOnManagement
{
    public static class AddOnManagementDefine
    {
        public enum LanguageType
        {
            English,
            Japanese,
            Chinese
        }
    }
}
