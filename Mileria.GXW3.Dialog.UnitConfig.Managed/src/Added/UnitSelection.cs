// Written from its caller (308's UnitSelectionDlgControl): the unit selection dialog's plug-in
// interface and the record of one unit it offers (the sensor/MSF configuration's target unit).
namespace Mileria.GXW3.Dialog.UnitConfig.Managed
{
    public interface IUnitSelectionDlg
    {
        System.Windows.Forms.DialogResult DoModal();
    }

    /// <summary>
    /// One unit the selection offers: its position (base, slot, I/O number), model code, network
    /// type (0 CC-Link IE Field, 1 ASLINK, 2 Ethernet, 3 CC-Link), network/station and IP address.
    /// </summary>
    public class ST_SENSOR_UNIT_INFO
    {
        public int iCodePage;
        public uint dwBaseNo;
        public uint dwSlotPosition;
        public uint dwXYNo;
        public uint dwAddress;
        public uint dwOccupationPoint;
        public ushort wUnitCode;
        public uint dwNetworkType;
        public uint dwNetworkNo;
        public uint dwStationNo;
        public uint dwIPAddress;
        public string sName;
    }
}
