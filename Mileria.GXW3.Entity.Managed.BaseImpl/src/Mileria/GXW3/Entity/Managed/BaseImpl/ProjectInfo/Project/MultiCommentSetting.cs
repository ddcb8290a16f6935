// The project's multi-comment setting (rule Types.MultiCommentSetting; no part held its class),
// with what the comment dialogs (253, 021, 010) read and write: whether several comment fields are
// used, the field shown, and per field (comment numbers 0 to 15, label columns COMMENT1 to
// COMMENT16) its title and whether it can be edited. The first seven fields are the fixed-language
// comments, in the order every caller lists the languages (ja-JP, en-US, zh-CN, ko-KR, zh-TW,
// de-DE, it-IT); their title is the language's name until the user sets another.
using System;
using System.Globalization;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    public class MultiCommentSetting : ProjectData, IMultiCommentSetting
    {
        const int CommentCount = 16;
        static readonly string[] FixedLanguages = { "ja-JP", "en-US", "zh-CN", "ko-KR", "zh-TW", "de-DE", "it-IT" };

        public MultiCommentSetting() : base() { }

        string[] Titles => GetValue("Titles", new string[CommentCount]);
        bool[] Locked => GetValue("Locked", new bool[CommentCount]);

        static bool InRange(int cmtNo) => cmtNo >= 0 && cmtNo < CommentCount;

        public int GetMultiCommentCount() => CommentCount;

        public bool SetEnabled(bool enabled) => SetValue("Enabled", enabled);

        public bool GetEnabled() => GetValue("Enabled", false);

        public bool SetVisibleNo(int visibleNo)
        {
            return visibleNo >= (int)MultiCommentSettingNo.SETTING_COMMENT_01 && visibleNo < CommentCount && SetValue("VisibleNo", visibleNo);
        }

        public int GetVisibleNo() => GetValue("VisibleNo", (int)MultiCommentSettingNo.SETTING_COMMENT_01);

        public bool SetEditable(int cmtNo, bool editable)
        {
            if (!InRange(cmtNo)) return false;
            bool[] locked = (bool[])Locked.Clone();
            locked[cmtNo] = !editable;
            return SetValue("Locked", locked);
        }

        public bool GetEditable(int cmtNo) => InRange(cmtNo) && !Locked[cmtNo];

        public bool SetCmtTitle(int cmtNo, string cmtTitle)
        {
            if (!InRange(cmtNo)) return false;
            string[] titles = (string[])Titles.Clone();
            titles[cmtNo] = cmtTitle;
            return SetValue("Titles", titles);
        }

        public string GetCmtTitle(int cmtNo)
        {
            if (!InRange(cmtNo)) return string.Empty;
            return Titles[cmtNo] ?? (IsFixedLanguage(cmtNo) ? GetFixedLanguageTitle(cmtNo) : string.Empty);
        }

        public bool SetAllCommentMultiSetting(MultiCommentInfo commentMultiSettingList)
        {
            if (commentMultiSettingList == null) return false;
            string[] titles = (string[])Titles.Clone();
            bool[] locked = (bool[])Locked.Clone();
            foreach (MultiCommentItem item in commentMultiSettingList.Settings)
            {
                if (!InRange(item.CmtNo)) return false;
                titles[item.CmtNo] = item.CmtTitle;
                locked[item.CmtNo] = !item.Editable;
            }
            return SetValue("Titles", titles) && SetValue("Locked", locked)
                && SetValue("Enabled", commentMultiSettingList.Enabled)
                && (commentMultiSettingList.VisibleNo < 0 || SetVisibleNo(commentMultiSettingList.VisibleNo));
        }

        public bool GetFixedLanguageTitle(string lang, ref string title, ref int cmtNo)
        {
            return GetLanguageTitleCommentNo(lang, ref title, ref cmtNo);
        }

        public string GetFixedLanguageTitle(int iCmtNo)
        {
            return IsFixedLanguage(iCmtNo) ? CultureInfo.GetCultureInfo(FixedLanguages[iCmtNo]).DisplayName : string.Empty;
        }

        public bool IsFixedLanguage(int iCmtNo) => iCmtNo >= 0 && iCmtNo < FixedLanguages.Length;

        public bool GetLanguageTitleCommentNo(string lang, ref string title, ref int cmtNo)
        {
            int index = string.IsNullOrEmpty(lang) ? -1 : Array.IndexOf(FixedLanguages, lang);
            if (index < 0) return false;
            title = GetCmtTitle(index);
            cmtNo = index;
            return true;
        }
    }
}
