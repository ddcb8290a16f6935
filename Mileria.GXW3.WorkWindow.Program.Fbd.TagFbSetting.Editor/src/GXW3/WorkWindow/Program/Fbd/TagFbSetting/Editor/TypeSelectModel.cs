/*
 * Holds the tag data-type dictionary passed to the type-selection step, along with the chosen type
 * name, which starts empty. The finalizer drops the dictionary reference and resets the selection
 * when the garbage collector finalizes the object.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.Program.Fbd.TagFbSetting.Editor
{
    /// <summary>
    /// 型選択のモデルです。
    /// </summary>
    public class TypeSelectModel
    {
        /// <summary>
        /// タグデータ型情報を設定します。
        /// </summary>
        internal Dictionary<string, Tuple<string, string>> TagDataTypeDic { get; private set; }

        /// <summary>
        /// データ型選択を設定します。
        /// </summary>
        internal string SelectDataType { get; set; }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="tagDataTypeDic">タグデータ型情報</param>
        public TypeSelectModel(Dictionary<string, Tuple<string, string>> tagDataTypeDic)
        {
            this.TagDataTypeDic = tagDataTypeDic;
            this.SelectDataType = string.Empty;
        }

        /// <summary>
        /// デストラクタです。
        /// </summary>
        ~TypeSelectModel()
        {
            // Runs on the finalizer thread at an unspecified time after the object becomes
            // unreachable.
            this.TagDataTypeDic = null;
            this.SelectDataType = string.Empty;
        }
    }
}
