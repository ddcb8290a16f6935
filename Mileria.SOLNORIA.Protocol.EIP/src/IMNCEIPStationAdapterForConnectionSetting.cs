using System;
using System.Drawing;
using Mileria.SOLNORIA.Protocol.EIP.ParamDefine;
using System.Net;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// IMNCEIPStationAdapterForConnectionSetting Interface.
    /// </summary>
    internal interface IMNCEIPStationAdapterForConnectionSetting
    {
        /// <summary>
        /// Show icon
        /// </summary>
        Image cIcon { get; }

        /// <summary>
        /// Unit name
        /// </summary>
        string strUnitName { get; }

        /// <summary>
        /// Ip address
        /// </summary>
        IPAddress cIPAddress { get; }
        /// <summary>
        /// Slot info
        /// </summary>
        string strSlot { get; }

        /// <summary>
        /// Judges whether the station is a module or not.
        /// </summary>
        bool bIsModule { get; }

        /// <summary>
        /// Judges whether the station is a master station or not.
        /// </summary>
        bool bIsMasterStation { get; }

        /// <summary>
        /// Obtain the unit information of the slave station
        /// </summary>
        MILALIAUnitCatalogData cUnitCatalogData { get; }

        /// <summary>
        /// basic station name of module
        /// </summary>
        string strBasicUnitName { get; }

        /// <summary>
        /// Connection of Tree Node Type
        /// </summary>
        ConnectionTreeNodeType eConnectionTreeNodeType { get; }

        /// <summary>
        /// Station Data.
        /// </summary>
        object cStationData { get; }

        /// <summary>
        /// Check if is empty slot.
        /// </summary>
        bool isEmptySlot { get; }

        /// <summary>
        /// Obtain the vendor ID.
        /// </summary>
        ushort usVendCode { get; }

        /// <summary>
        /// Product type.
        /// </summary>
        ushort usProdType { get; }

        /// <summary>
        /// Product code.
        /// </summary>
        ushort usProdCode { get; }
    }
}
