namespace Mileria.GXW3.WorkWindow.NetworkLabel
{
	/// <summary>
	/// Shared cell colours. The fields are static readonly, so they are fixed once and every editor
	/// grid sees the same values. BackColor_Default follows the Windows system window colour, so it
	/// can differ between machines and themes. ForeColor_Error is white, which keeps error text
	/// readable on the red error background.
	/// </summary>
	public class ColorDefine
	{
        ///<summary>
        /// @Brief 	マスクセル背景色
        ///</summary>
        public static readonly System.Drawing.Color BackColor_Mask = System.Drawing.Color.Silver;

        ///<summary>
        /// @Brief 	通常セル背景色
        ///</summary>
        public static readonly System.Drawing.Color BackColor_Default = System.Drawing.SystemColors.Window;

        ///<summary>
        /// @Brief 	エラーセル背景色
        ///</summary>
		public static readonly System.Drawing.Color BackColor_Error = System.Drawing.Color.Red;

        ///<summary>
        /// @Brief 	新規セル背景色
        ///</summary>
		public static readonly System.Drawing.Color BackColor_New = System.Drawing.Color.Yellow;

        ///<summary>
        /// @Brief 	黒色
        ///</summary>
		public static readonly System.Drawing.Color ForeColor_Black = System.Drawing.Color.Black;

        ///<summary>
        /// @Brief 	白色
        ///</summary>
		public static readonly System.Drawing.Color ForeColor_Error = System.Drawing.Color.White;

        ///<summary>
        /// @Brief 	青色
        ///</summary>
		public static readonly System.Drawing.Color ForeColor_Default = System.Drawing.Color.Blue;
	}
}
