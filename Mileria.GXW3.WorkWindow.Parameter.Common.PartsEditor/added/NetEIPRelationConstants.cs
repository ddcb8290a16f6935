// Missing from this assembly's files: the IP address relation editor's grid columns its item info
// reads and writes by (NetEIPRelationControl writes the network number, station number and IP
// address into columns 1 to 3; column 0 holds the row number).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public enum CColID
    {
        CE_NetworkNo = 1,
        CE_StationNo = 2,
        CE_IPAddress = 3,
    }
}
