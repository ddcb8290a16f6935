using Mileria.GXW3.ServiceBus.Managed.Dialog;
using FXV = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeFXV;
using L = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.SensorCompTypeL;
using Sensor2 = Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Proxy
{
	// The dialogs of the sensor families as the main window opens them (ChildFrame
	// "UnitToolOperation I<Name>"): 296's input range and unit error detail dialogs, and the unit
	// error detail dialogs of 297 (FXV) and 298 (L); the names of the last two carry their type,
	// since both families hold a SensorCompUnitErrDetailDlg, and are internal like their dialogs.
	// Each is set up by its own constructor; the sensor compensation screens that fill them in are
	// not among the parts (299, R type, holds no dialog).

	public class IntelliSensor2InputRangeDlgProxy : Sensor2.IntelliSensor2InputRangeDlg, IDialogProviderProxy
	{
	}

	public class IntelliSensorCompUnitErrDetailDlgProxy : Sensor2.IntelliSensorCompUnitErrDetailDlg, IDialogProviderProxy
	{
	}

	internal class SensorCompUnitErrDetailDlgTypeFXVProxy : FXV.SensorCompUnitErrDetailDlg, IDialogProviderProxy
	{
	}

	internal class SensorCompUnitErrDetailDlgTypeLProxy : L.SensorCompUnitErrDetailDlg, IDialogProviderProxy
	{
	}
}
