/*
 * Declares read-only option values: two int pairs, each a current value and an Apply-prefixed
 * value, plus three bool flags, with no setters.
 */
namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    public interface ITagFbOptionController
    {
        #region TagFbオプション

        int HeadPointFileRegisterZR { get; }

        int ApplyHeadPointFileRegisterZR { get; }

        int MaxTagFB { get; }

        int ApplyMaxTagFB { get; }

        bool TagFbOptionChange { get; }

        bool LimitToNumberOfCharacters { get; }

        bool RemoveUnderscoreOfTagName { get; }
        #endregion TagFbオプション
    }
}
