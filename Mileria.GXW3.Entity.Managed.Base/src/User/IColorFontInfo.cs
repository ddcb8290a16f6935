using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User
{
    /// <summary>
    /// Colorフォント設定情報の情報を管理するクラス
    /// </summary>
    public interface IColorFontInfo : IElement
    {
        /// <summary>
        /// Colorフォント設定情報の情報を編集する
        /// </summary>
        /// <param name="cfData">編集ＣＬＡＳＳ構造体</param>
        /// <returns>Colorフォント設定情報が存在するか,TRUE 存在する,FALSE 存在しない</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetColorFontData(ColorFontData cfData);

        /// <summary>
        /// Colorフォント設定情報の情報を参照する
        /// </summary>
        /// <param name="dwFunctionID">機能ＩＤ</param>
        /// <param name="cfData">情報を書き出すＣＬＡＳＳ構造体</param>
        /// <returns>bool Colorフォント設定情報が存在するか,TRUE 存在する,FALSE 存在しない</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetColorFontData(uint dwFunctionID, out ColorFontData cfData);

        /// <summary>
        /// Colorフォント設定情報の情報を全て参照する
        /// </summary>
        /// <param name="cfDataList">情報を書き出すＣＬＡＳＳ構造体リスト</param>
        /// <returns>bool Colorフォント設定情報が存在するか,TRUE 存在する,FALSE 存在しない</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAllColorFontData(out List<ColorFontData> cfDataList);

        /// <summary>
        /// 情報更新要求
        /// </summary>
        void RequestUpdatedNotification();
    }
}
