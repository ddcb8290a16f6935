#region Using
using System.Drawing;

#endregion

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 共通色定義
    /// </summary>
    public class ColorDefine
    {
        #region TreeView
        /// <summary>TreeViewコントロールのバックカラー(正常時)</summary>
        public readonly static Color TreeView_BackColor_Default = SystemColors.Window;

        /// <summary>TreeViewコントロールのバックカラー(エラー時)</summary>
        public readonly static Color TreeView_BackColor_Error = System.Drawing.Color.Red;

        /// <summary>TreeViewコントロールのバックカラー(節点選択時)</summary>
        public readonly static Color TreeView_BackColor_Select = SystemColors.Control;
        #endregion

        #region C1FlexGrid
        /// <summary>C1FlexGridコントロールのバックカラー(正常時)</summary>
        public readonly static Color BackColor_Default = SystemColors.Window;

        /// <summary>C1FlexGridコントロールのバックカラー(エラー時)</summary>
        public readonly static Color BackColor_Error = Color.Red;

        /// <summary>C1FlexGridコントロールのバックカラー(初期値)</summary>
        public readonly static Color BackColor_Mask = Color.Silver;

        /// <summary>C1FlexGridコントロールのバックカラー(ボタン)</summary>
        public readonly static Color BackColor_Control = Color.FromArgb(214, 232, 255);

        /// <summary>C1FlexGridコントロールのバックカラー(合計数)</summary>
        public readonly static Color BackColor_Total = Color.LightGray;

        /// <summary>C1FlexGridコントロールのバックカラー(重複)</summary>
        public readonly static Color BackColor_Repeat = Color.HotPink;

        /// <summary>C1FlexGridコントロールのバックカラー(重複)</summary>
        public readonly static Color BackColor_InputAnswerTimeRepeat = Color.Yellow;

        /// <summary>C1FlexGridコントロールのバックカラー(デバイス)</summary>
        public readonly static Color BackColor_ModbusDevice = SystemColors.Control;

        /// <summary>C1FlexGridコントロールのバックカラー(セーフティ)</summary>
        public readonly static Color BackColor_Safety = Color.FromArgb(255, 255, 204);

        /// <summary>C1FlexGridコントロールのバックカラー(警告)</summary>
        public readonly static Color BackColor_Warning = Color.Yellow;

        /// <summary>C1FlexGridコントロールのボーダーカラー(初期値)</summary>
        public readonly static Color Boder_Color_Default = SystemColors.Control;

        /// <summary>C1FlexGridコントロールのボーダーカラー(固定)</summary>
        public readonly static Color Boder_Color_Fixed = SystemColors.ControlDark;

        /// <summary>C1FlexGridコントロールの文字色</summary>
        public readonly static Color ForeColor_Black = Color.Black;

        /// <summary>C1FlexGridコントロールの文字色(ReadOnly)</summary>
        public readonly static Color ForeColor_ReadOnly = Color.Black;

        /// <summary>C1FlexGridコントロールの文字色(エラー)</summary>
        public readonly static Color ForeColor_Error = Color.White;

        /// <summary>C1FlexGridコントロールの文字色(デフォルト)</summary>
        public readonly static Color ForeColor_Default = Color.Blue;

        /// <summary>C1FlexGridコントロールの文字色(重複)</summary>
        public readonly static Color ForeColor_Repeat = Color.Magenta;
        #endregion

        #region IconImage
        /// <summary>　アイコン画像で背景色表示させる場合の透明色</summary>
        public readonly static Color Icon_TransparentColor = Color.Magenta;
        #endregion
        /// <summary>The width of a header cell's border line (269's device range grid).</summary>
        public readonly static float Boder_Width = 1f;
    }
}
