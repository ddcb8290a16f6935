/*
 * Groups a unit's catalog data with its IP address and I/O top number.
 */
namespace Mileria.SOLNORIA.Protocol.EIP {
using System;
using System.Net;
using System.Drawing;

	public class MILALIAMasterStationData {
		public MILALIAUnitCatalogData cUnitCatalogData { get; set; }
		/// <summary>
		/// The icon is read through from the catalog data, so a null cUnitCatalogData throws here.
		/// </summary>
		public Image cIcon { get { return this.cUnitCatalogData.IconImage; } }
		public IPAddress cIPAddress { get; set; }
		public UInt16 usIoTopNo { get; set; }
		public Byte ucSavedMajorRev { get; set; }

		public MILALIAMasterStationData(MILALIAUnitCatalogData cUnitCatalogData, IPAddress cIPAddress, UInt16 usIoTopNo)
		{
			this.cUnitCatalogData = cUnitCatalogData;
			this.cIPAddress = cIPAddress;
			this.usIoTopNo = usIoTopNo;
		}
	}
}
