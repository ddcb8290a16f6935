/*
 * Dotted item paths kept as static readonly strings in a class that needs no instance.
 * ItemPath_EncoderAxisType equals ItemPath_AxisType without its leading "Homing." segment, and the
 * two slave paths share the prefix "NetowrkUnitInfo.SlaveInfo.".
 */
using System;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant
{
	public class LabelPath
	{
		public static readonly string ItemPath_AxisType = "Homing.AxisEncoder.AxisType";
		public static readonly string ItemPath_UnitPos = "MotionUnit.UnitPos";
		public static readonly string ItemPath_UnitConvRatioDen = "MotionUnit.UnitConvRatioDen";
		public static readonly string ItemPath_UnitConvRatioNum = "MotionUnit.UnitConvRatioNum";
		public static readonly string ItemPath_AddressOfStation = "MpNetworkSetting.AddressOfStation";
		public static readonly string ItemPath_ElectricGear = "MotionUnit.ElectricGear";
		public static readonly string ItemPath_SlaveObject = "NetowrkUnitInfo.SlaveInfo.ObjectData.Object";
		public static readonly string ItemPath_EncoderAxisType = "AxisEncoder.AxisType";
		public static readonly string ItemPath_InputOutput_DataType = "NetowrkUnitInfo.SlaveInfo.InputOutput.DataType";
	}
}
