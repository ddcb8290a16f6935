using System.Drawing;
using System.Xml.Serialization;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// MILALIAModuleStationBindingAdapter interface
    /// </summary>
    public interface IMNCEIPModuleStationBindingAdapter
    {
        /// <summary>
        /// Show icon
        /// </summary>
        Image cIcon { get; }

        /// <summary>
        /// Slot number
        /// </summary>
        int iSlotNo { get; set; }
        /// <summary>
        /// Slot number display character string
        /// </summary>
        string strSlot { get; }
        /// <summary>
        /// Unit name
        /// </summary>
        string strUnitName { get; }
        /// <summary>
        /// Occupied slot count
        /// </summary>
        int iOccupiedSlot { get; }
        /// <summary>
        /// Custom device name
        /// </summary>
        string strCustomDeviceName { get; set; }
        /// <summary>
        /// Judges whether the unit is a basic unit or not.
        /// </summary>
        bool bIsBasicUnit { get; }

        /// <summary>
        /// Obtain platform unit information
        /// </summary>
        MILALIAUnitCatalogData cUnitCatalogData { get; }
    }
}
