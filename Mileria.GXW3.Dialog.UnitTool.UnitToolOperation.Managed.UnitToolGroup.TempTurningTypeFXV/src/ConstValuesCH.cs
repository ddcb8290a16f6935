using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TempTurningTypeFXV
{
    /// <summary>
    /// CH関連定数宣言クラス
    /// </summary>
    internal static class ConstValuesCH
    {
        /// <summary>
        /// 端末数
        /// </summary>
        public const Int32 CH_MAX = 4;

        /// <summary>
        /// 端末共通
        /// </summary>
        public static readonly Int32[] CHList_Common = new Int32[] { 0 };

        /// <summary>
        /// GR1用
        /// </summary>
        public static readonly Int32[] CHList_GR1 = new Int32[] { 0, 1 };

        /// <summary>
        /// GR2用
        /// </summary>
        public static readonly Int32[] CHList_GR2 = new Int32[] { 2, 3 };

        /// <summary>
        /// 表示ｸﾞﾗﾌ全端末
        /// </summary>
        public static readonly Int32[] CHList_All = new Int32[] { 0, 1, 2, 3 };

        /// <summary>
        /// 表示ｸﾞﾗﾌGRリスト
        /// </summary>
        public static readonly ENUM_GR[] GRList = new ENUM_GR[] { ENUM_GR.GR1, ENUM_GR.GR2 };
    }
}
