using System;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation
{
	/////////////////////////////////////////////////////////////////////////
	//
	//	Interface for the Managed IProfibusUnitSettingData Class

	/// <span class="element_type">[Element]</span>
	public interface IProfibusUnitSettingData : IElement
	{
		/// <span class="brief"><para>Get, Set.</para></span>
		///<value>Setting command object</value>
		ProfibusUnitSetting Value {get;set;}

		/// <span class="brief"><para>Get profibus detail data.</para></span>
		///<param name="EleID">Element ID</param>
		///<param name="Value">Profibus Setting data object</param>
		void GetProfibusDetailData( UInt64 elemID, out ProfibusUnitSetting ProfibusDetailInfo );

		/// <span class="brief"><para>Set profibus detail data.</para></span>
		///<param name="EleID">Element ID</param>
		///<param name="Value">Profibus Setting data object</param>
		void SetProfibusDetailData( UInt64 elemID, ProfibusUnitSetting ProfibusDetailInfo );
		
	}
}
