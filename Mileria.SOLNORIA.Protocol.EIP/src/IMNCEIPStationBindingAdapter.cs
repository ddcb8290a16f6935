using System.Drawing;
using System.Net;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// IMNCEIPStationBindingAdapter interface
    /// </summary>
    public interface IMNCEIPStationBindingAdapter
    {
        /// <summary>
        /// Show icon
        /// </summary>
        Image cIcon { get; }

        /// <summary>
        /// NO
        /// </summary>
        int iNo { get; set; }

        /// <summary>
        /// Unit name
        /// </summary>
        string strUnitName { get; }

        /// <summary>
        /// Custom device name
        /// </summary>
        string strCustomDeviceName { get; set; }

        /// <summary>
        /// IPAdress
        /// </summary>
        IPAddress cIPAddress { get; set; }

        /// <summary>
        /// ReserveStation
        /// </summary>
        int iReserveStation { get; set; }

        /// <summary>
        /// ConnectionSetting
        /// </summary>
        string strConnectionSetting { get; }

        /// <summary>
        /// Side module setting
        /// </summary>
        string strModuleSetting { get; }

        /// <summary>
        /// Whether side module setting or not
        /// </summary>
        bool isSetUpModuleSetting { get; }

        /// <summary>
        /// Side mdule case, occupied slot counter.
        /// </summary>
        string strUsingSlotCounter { get; }

        /// <summary>
        /// Judges whether the station is a master station or not.
        /// </summary>
        bool bIsMasterStation { get; }

    }
}
