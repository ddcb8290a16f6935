/*
 * Stores the series, type and program language of a project as three ints under their own names,
 * with 0 as GetValue's second argument. Each setter returns SetValue's result, marshalled as a
 * one-byte bool, and unlike the other accessors in this code, these are not virtual.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ProjectOperationDlg {
	/// <summary>The series, type and language chosen for a new project, kept on the element.</summary>
	internal partial class Project {
		public int GetPcSeries() {
			return GetValue("PcSeries", 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetPcSeries(int iPcSeries) {
			return SetValue("PcSeries", iPcSeries);
		}

		public int GetPcType() {
			return GetValue("PcType", 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetPcType(int iPcType) {
			return SetValue("PcType", iPcType);
		}

		public int GetProgramLanguage() {
			return GetValue("ProgramLanguage", 0);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetProgramLanguage(int iProgramLanguage) {
			return SetValue("ProgramLanguage", iProgramLanguage);
		}
	}
}
