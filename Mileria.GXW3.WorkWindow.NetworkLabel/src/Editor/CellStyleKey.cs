using System;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.NetworkLabel.Editor
{
    /// <summary>
    /// セルスタイルマッピング用キー
    /// </summary>
    internal struct CellStyleKey
    {
        /// <summary>
        /// 文字色
        /// </summary>
        public Color foreColor;

        /// <summary>
        /// 背景色
        /// </summary>
        public Color backColor;

        /// <summary>
        /// データ型
        /// </summary>
        public Type dataType;

        /// <summary>
        /// コンボ用リスト
        /// </summary>
        public string comboList;

        /// <summary>
        /// 描画線
        /// </summary>
        public BorderDirEnum borderDirection;
    }
}
