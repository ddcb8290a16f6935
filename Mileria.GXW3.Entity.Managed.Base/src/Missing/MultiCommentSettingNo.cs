namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// The number of the comment a multi-comment setting shows (IMultiCommentSetting.GetVisibleNo):
    /// the comment number (0 to 15, as the comment dialogs and editors number the sets), matching the
    /// label columns COLUMNID_COMMENT1 to COLUMNID_COMMENT16.
    /// </summary>
    public enum MultiCommentSettingNo
    {
        SETTING_COMMENT_01 = 0,
        SETTING_COMMENT_02,
        SETTING_COMMENT_03,
        SETTING_COMMENT_04,
        SETTING_COMMENT_05,
        SETTING_COMMENT_06,
        SETTING_COMMENT_07,
        SETTING_COMMENT_08,
        SETTING_COMMENT_09,
        SETTING_COMMENT_10,
        SETTING_COMMENT_11,
        SETTING_COMMENT_12,
        SETTING_COMMENT_13,
        SETTING_COMMENT_14,
        SETTING_COMMENT_15,
        SETTING_COMMENT_16,
    }
}
