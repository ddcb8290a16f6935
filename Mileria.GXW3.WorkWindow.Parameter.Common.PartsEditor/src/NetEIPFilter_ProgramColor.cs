/*
 * Shared color settings; read-only fields get a light gray background.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
	public class NetEIPFilter_ProgramColor {
		// 色に関するデータ
		public static readonly System.Drawing.Color BackColor_ReadOnly = System.Drawing.Color.LightGray; 
	}
}
