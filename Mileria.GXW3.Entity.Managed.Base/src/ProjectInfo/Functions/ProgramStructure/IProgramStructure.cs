using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.ProgramStructure
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IProgramStructure Class

	/// <span class="element_type">[Element]</span>
	public interface IProgramStructure : IProjectData
	{
		/// <span class="brief"><para>Update program structure.</para></span>
		void OnUpdateProgramStructure();
		
		/// <summary>
		/// Typed as object, so callers must cast it to the document type they expect, and a wrong
		/// cast fails at run time.
		/// </summary>
		object Document { get; set; }

		/// <span class="brief"><para>Is Diagram Editing</para></span>
		///<returns>Is Diagram Editing State</returns>
		[return:MarshalAs(UnmanagedType.U1)]//bool
		bool IsDiagramEditing();

		/// <summary>
		/// Asks the structure to create what it needs automatically; OnUpdateProgramStructure is
		/// the separate call that refreshes the structure.
		/// </summary>
		void OnNeedAutoCreate();
    }
}
