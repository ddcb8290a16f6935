using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IOutput Class

	/// <span class="brief">Interface for output.</span>
	/// <span class="element_type">[Element]</span>
	public interface IOutput : IElement
	{
		/// <span class="brief">Initialize.</span>
		///<param name = "stStartDateTime">Start Time</param>
		///<param name = "wsListHeader">List Header</param>
		///<param name = "wsOperationKind">Operation Type</param>
		///<returns>true:SUCCEED.</returns>
		[return: MarshalAs(UnmanagedType.U1)]//bool 
		bool Initialize(System.DateTime stStartDateTime, System.Collections.Generic.List<System.String> wsListHeader, System.String wsOperationKind);

		/// <span class="brief">Finishing process.</span>
		///<param name = "stEndDateTime">Finish Time</param>
		///<param name = "usProgress">Progress</param>
		///<param name = "bSucceed">Succeeded Flag</param>
		///<param name = "wsSummary">Simple Sentence</param>
		///<returns>true:SUCCEED.</returns>
		[return: MarshalAs(UnmanagedType.U1)]//bool
		bool Completion(System.DateTime stEndDateTime, System.UInt16 usProgress, [MarshalAs(UnmanagedType.U1)] bool bSucceed, System.String wsSummary);

		/// <span class="brief">Get end time.</span>
		///<returns>Time</returns>
		System.DateTime GetEndDateTime();

		/// <span class="brief">Get start time.</span>
		///<returns>Time</returns>
		System.DateTime GetStartDateTime();

		/// <span class="brief">Get list header.</span>
		///<param name = "wsListHeader">List header</param>
		void GetListHeader(System.String[] wsListHeader);

		/// <span class="brief">Gets the list items set with <see cref="AddListItems"/>.</span>
		///<returns>List items of the string</returns>
		System.String GetListItems();

		/// <span class="brief">Add list items.</span>
		///<param name = "wsListItems">List item</param>
		///<returns>true:SUCCEED.</returns>
		[return: MarshalAs(UnmanagedType.U1)]//bool
		bool AddListItems(System.String wsListItems);

		/// <span class="brief">Get operation type.</span>
		///<returns>Operation type</returns>
		System.String GetOperationKind();

		/// <span class="brief">Get process Status.</span>
		///<returns>Process status</returns>
		System.String GetProcessStatus();

		/// <span class="brief">Set the process Status.</span>
		///<param name = "wsProcessStatus">Process status</param>
		///<returns>true:SUCCEED.</returns>
		[return: MarshalAs(UnmanagedType.U1)]//bool
		bool SetProcessStatus(System.String wsProcessStatus);

		/// <span class="brief">Get progress.</span>
		///<returns>Progress</returns>
		System.UInt16 GetProgress();

		/// <span class="brief">Set progress.</span>
		///<param name = "usProgress">progress</param>
		///<returns>true:SUCCEED.</returns>
		[return: MarshalAs(UnmanagedType.U1)]//bool
		bool SetProgress(System.UInt16 usProgress);

		/// <span class="brief">Get success.</span>
		///<returns>Success</returns>
		[return: MarshalAs(UnmanagedType.U1)]//bool
		bool GetSucceed();

		/// <span class="brief">Get summary.</span>
		///<returns>Summary</returns>
		System.String GetSummary();
	}
}
