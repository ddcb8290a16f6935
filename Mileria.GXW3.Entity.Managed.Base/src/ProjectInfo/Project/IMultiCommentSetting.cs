using System;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Provide access interface for comment fields set.
    /// </summary>
    public interface IMultiCommentSetting : Mileria.GXW3.Entity.Managed.Framework.IElement
    {
        /// <summary>
        /// Returns the number of comment fields.
        /// </summary>
        /// <returns>the number of comment fields</returns>
        int GetMultiCommentCount();

        /// <summary>
        /// Sets comment enabled.
        /// </summary>
        /// <param name="enabled">The value indicating whether the comment field is enabled .If <paramref name="enabled"/> is true, the comment field will be enabled.If <paramref name="enabled"/> is false, the comment field is disabled.</param>
        /// <returns><list type="bullet">
        /// <item>true : Op. Success.</item>
        /// <item>false : Param. Failure.</item>
        /// </list></returns>
        bool SetEnabled(bool enabled);

        /// <summary>
        /// Gets comment feature is enable or not.
        /// </summary>
        /// <returns>If true, comment feature is enabled. If false, comment is disabled.</returns>
        bool GetEnabled();

        /// <summary>
        /// Sets index of the comment field.
        /// </summary>
        /// <param name="visibleNo">The index of the common field in the instruction history. This index value indicates the nth comment field.</param>
        /// <returns><list type="bullet">
        /// <item>true : Op. Success.</item>
        /// <item>false : Param. Failure.</item>
        /// </list></returns>
        bool SetVisibleNo(int visibleNo);

        /// <summary>
        /// Gets index of the comment field.
        /// </summary>
        /// <returns>The index of the comment field</returns>
        int GetVisibleNo();

        /// <summary>
        /// Sets a comment can Edit or not.
        /// </summary>
        /// <param name="cmtNo">The index of the comment field.</param>
        /// <param name="editable">If <paramref name="editable"/> is true, the corresponding comment point Can Edit.If <paramref name="editable"/> is <b>false</b>, the corresponding comment point Can not Edit.</param>
        /// <returns><list type="bullet">
        /// <item>true : Op. Success.</item>
        /// <item>false : Param. Failure.</item>
        /// </list></returns>
        bool SetEditable(int cmtNo, bool editable);

        /// <summary>
        /// Get a special comment can be edited or not.
        /// </summary>
        /// <param name="cmtNo">table index,comment index.</param>
        /// <returns>If the corresponding comment field is Edit, return <b>true</b>;otherwise return <b>false</b>.</returns>
        bool GetEditable(int cmtNo);

        /// <summary>
        /// Sets the comment title of corresponding comment field with <i>cmtNo</i>°°. It specifies the character string that is displayed in the title bar of the comment editing window.
        /// </summary>
        /// <param name="cmtNo">The index of the comment field.</param>
        /// <param name="cmtTitle">Specifies title bar string of comment editing window, corresponding to the comment field number <i>cmtNo</i>.</param>
        /// <returns><list type="bullet">
        /// <item>true : Op. Success.</item>
        /// <item>flase : Param. Failure.</item>
        /// </list></returns>
        bool SetCmtTitle(int cmtNo, string cmtTitle);

        /// <summary>
        /// Gets comment string title of corresponding index comment field.
        /// </summary>
        /// <param name="cmtNo">table index,comment index.</param>
        /// <returns>return the comment field string.</returns>
        string GetCmtTitle(int cmtNo);

        /// <summary>
        /// Sets the setting of all comment fields.(points whether the corresponding comment field is usable).
        /// </summary>        
        /// <param name="commentMultiSettingList">The comment field setting table.</param>
        /// <returns><list type="bullet">
        /// <item>true : Op. Success.</item>
        /// <item>flase : Param. Failure.</item>
        /// </list></returns>
        bool SetAllCommentMultiSetting(MultiCommentInfo commentMultiSettingList);

        /// <summary>
        /// Get title corresponding to index of the comment field.
        /// </summary>
        /// <param name="lang">Language specified.</param>
        /// <param name="title">Contains comment field of corresponding to the index.The other language comment field which does not correspond to the index is set to an empty string (""), but not registered.</param>
        /// <param name="cmtNo">The index of the comment field.</param>
        /// <returns>Returns true if the comment field is acquired. Return false if one of the following conditions occurred.<list type="bullet">
        /// <item>if the specified language doesn't exist.</item>
        /// <item>if the specified language name is NULL or a zero-length string.</item>
        /// <item>if no matching comment field is available.</item>
        /// <item>if the same comment field is available in other comment fields (multiple languages) that have *.</item>
        /// <item>if the specified comment field index Range is not within the limit.</item>
        /// </list></returns>
        bool GetFixedLanguageTitle(string lang, ref string title, ref int cmtNo);

        /// <summary>
        /// Acquires comment name string of corresponding comment no.
        /// </summary>
        /// <param name="iCmtNo">comment no.</param>
        /// <returns>comment name string if operation success. None if failuer.</returns>
        string GetFixedLanguageTitle(int iCmtNo);

        /// <summary>
        /// Acquires whether the comment is language independent or not.
        /// The language independent setting common to the values ​​of other comment fields (multiple languages) But also the one registered.
        /// </summary>
        /// <param name="iCmtNo">Comment number to be acquired.</param>
        /// <returns>Returns true if the comment field is language independent comment. 
        /// Return false if one of the following conditions occurred.<list type="bullet">
        /// <item>if index of the comment field is less than zero.</item>
        /// <item>if specified comment field index Range is invalid</item>
        /// <item>if corresponding comment field is in the range of Range, but does not exist.</item>
        /// <item>if specified comment field not language independent</item>
        /// </list></returns>
        bool IsFixedLanguage(int iCmtNo);

        /// <summary>
        /// Acquires comment no. and comment name string that is corresponding to the language.
        /// </summary>
        /// <param name="lang">language name.</param>
        /// <param name="title">comment name string.</param>
        /// <param name="cmtNo">comment no.</param>
        /// <returns>True if operation success. False if failure.</returns>
        bool GetLanguageTitleCommentNo(string lang, ref string title, ref int cmtNo);
    }
}
