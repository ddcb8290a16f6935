using System;

namespace Mileria.GXW3.Entity.Managed.Base.Comparison
{
    /// <summary>
    /// SimpleMotion比較のうちユニット比較の比較結果のCom型IDだけを抜き出したもの。
    /// 関連先は以下の通り
    /// モジュール：Source/Product/ISimpleMotionResult.cs
    /// </summary>  
    public class ISimpleMotionResult
    {
        /// <summary>
        /// 比較結果のCOM型ID
        /// OJDL_Entity\Source\IID_ISimpleMotionResult.idl
        /// </summary>
        public static uint Type = 0x16abf96f;
    }
}
