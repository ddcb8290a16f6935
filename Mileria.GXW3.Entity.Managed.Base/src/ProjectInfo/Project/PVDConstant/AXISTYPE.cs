// Axis types read from the parameter "Homing.AxisEncoder.AxisType" (LabelPath.ItemPath_AxisType);
// the electric gear dialog (194) tells the servo axes by them. Not in the first commit.
namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant
{
	public enum AXISTYPE
	{
		SERVOSTD = 0,
		SERVOEXT = 1,
	}
}
