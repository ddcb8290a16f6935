using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// to be used in profileDataEdit
	/// </summary>
	public struct CAM_LST_STRUCT
	{
		public string control_name;
		public string format;
		public double start;
		public double end;
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="control_name">コントロール名</param>
		/// <param name="format">format</param>
		/// <param name="start">start</param>
		/// <param name="end">end</param>
		public CAM_LST_STRUCT(string control_name, string format, double start, double end)
		{
			this.control_name = control_name;
			this.format = format;
			this.start = start;
			this.end = end;
		}
	}
}
