/*
 * Holds one profile unit record as plain public fields; IUnitConfig.GetProfileUnitInfo hands these
 * back in a list.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.Product
{
	public struct ST_PROFILE_UNIT_INFO
	{
		public bool					bProfileFlag;
		public string				szUnitName;
		public string				szTypeName;
		public int					iUnitPoint;
		public string				szProfileXml;
		public int					iSeries;
		public string				szDeviceCategoryId;
		public string				szUnitCode;
		public string				szUnitExCode;
		public int					iOccupancySlotPoint;
		public string				szGraphicPath;
		public int					iModuleType;
		public string				szIOPoint;
		/// <summary>
		/// Because this is a struct, copies share this list reference, and a default value leaves
		/// it null.
		/// </summary>
		public List<string>			szExtParentModuleTypeArray;
		public string				szExtChildModuleType;
		public int					iBaseAttr;
		public int					iExtCombinationCondition;
		public int					iExtModulePosition;
		public int					iOccupancyUnitPoint;
		public int					iIOPointBuiltInFunction;
	}
}
