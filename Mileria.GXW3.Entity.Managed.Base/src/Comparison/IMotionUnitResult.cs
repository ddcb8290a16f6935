using System;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// モーション比較のうちユニット比較の比較結果のCom型IDだけを抜き出したもの。
    /// 関連先は以下の通り
    /// モジュール：Source/Product/IMotionUnitResult.cs
    /// </summary>
    public class IMotionUnitResult
    {
        /// <summary>
        /// 比較結果のCOM型ID
        /// OJDL_Entity\Source\IID_IMotionUnitResult.idl
        /// </summary>
        public static uint Type = 0x71b5ce30;
    }
}
