using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// Supplies tag information types and key lookups for type names.
    /// </summary>
    public interface ITagFbInfoController
    {
        #region TagFb情報キー取得用エレメント操作

        /// <summary>
        /// Same shape as UserTagDataType: each type key maps to a pair of strings; these feed the
        /// type selection dialog.
        /// </summary>
        Dictionary<string, Tuple<string, string>> TagDataType { get; }

        Dictionary<string, Tuple<string, string>> UserTagDataType { get; }

        #region TagFb情報キー取得用エレメント関連

        /// <summary>
        /// Reloads user tag information; the result model carries any message to show.
        /// </summary>
        TagFbResultModel UpdateUserTagFbInfo();

        /// <summary>
        /// タグ情報の名前を取得するキーを取得する
        /// </summary>
        /// <param name="typeNameKey">型名称キー文字列</param>
        /// <returns>タグ型用キー文字列</returns>
        string SupportGetTagFbInfoTagNameKey(string typeNameKey);

        /// <summary>
        /// タグ情報のタグ型名を取得する
        /// </summary>
        /// <param name="typeNameKey">型名称キー文字列</param>
        /// <returns>タグ型名</returns>
        string GetTagFbInfoTagType(string typeNameKey);

        /// <summary>
        /// タグ情報のタグ型構造体名を取得する
        /// </summary>
        /// <param name="typeNameKey">型名称キー文字列</param>
        /// <returns>タグ構造体型名</returns>
        string GetTagFbInfoTagDataStructureType(string typeNameKey);

        /// <summary>
        /// 指定タグ型名がタグ情報型か否かを判定する
        /// </summary>
        /// <param name="tagFbType">タグ型名</param>
        /// <returns>タグ情報型:true タグ情報型でない:false</returns>
        bool IsTagFbInfoType(string tagFbType);

        /// <summary>
        /// 指定タグ型名がタグ情報型で，かつ指定の型とタグ型構造体名がタグ情報型と一致するか否かを判定する
        /// </summary>
        /// <param name="tagFbType">型名称キー文字列</param>
        /// <param name="tagType">タグ型名</param>
        /// <param name="tagStructureType">タグ構造体型名</param>
        /// <returns>一致:true 不一致:false</returns>
        bool EqualsTagFbInfo(string tagFbType, string tagType, string tagStructureType);

        #endregion TagFb情報キー取得用エレメント関連

        #endregion TagFb情報キー取得用エレメント操作
    }
}
