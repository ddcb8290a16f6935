/*
 * Connection unit codes, grouped as direct links, GOT real-mode pipes, IP-mode routes and FXV-mode
 * routes. Every value is explicit and the groups leave gaps between them.
 */
namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation
{
    public enum eUnitConnection
    {
        UNIT_QNUSB = 22,					//NC_UNIT_USB(リモートモード)
        UNIT_QJ71E71 = 26,					//NC_UNIT_MNET
        UNIT_QNETHER = 44,					//NC_UNIT_ETH(ネットワークローカルにより自動で選択される)
        UNIT_QNETHER_DIRECT = 45,		    //NC_UNIT_ETH(ghostlawによる通信経路制御)

        /// <summary>
        /// These real-mode pipe codes run contiguously from 4178 to 4181.
        /// </summary>
        UNIT_GOT_RETHER = 4178,				//Realモード　→　Q_Etherネットワークに対する名前付きパイプ通信(※1)
        UNIT_GOT_R_NETG = 4179,				//Realモード　→　CCIE103Gネットワークに対する名前付きパイプ通信(※2)
        UNIT_GOT_R_CCIEF = 4180,			//Realモード　→　CCIE103Fネットワークに対する名前付きパイプ通信(※2)
        UNIT_GOT_R_CCIETSN = 4181,			//Realモード　→　CCIE_TSNネットワークに対する名前付きパイプ通信(※1)

        /// <summary>
        /// These IP-mode routes run from 4194 to 4198, so a cast from any unlisted int in between
        /// yields an unnamed value without an error.
        /// </summary>
        UNIT_GOTETHER_R_NETG = 4194,		//IPモード→Realモード経由でのCCIE103G通信
        UNIT_GOTETHER_R_CCIEF = 4195,		//IPモード→Realモード経由でのCCIE103F通信
        UNIT_GOTETHER_R_ETHER = 4196,		//IPモード→Realモード経由でのQEther通信
        UNIT_GOTETHER_R_CCIETSN = 4197,		//IPモード→Realモード経由でのCCIE_TSN通信
        UNIT_GOTETHER_MX_ETHER = 4198,		//IPモード→MXモードでのQEther通信

        UNIT_GOTETHER_FXVCPU = 8198,		//FXVモード→VCPU
        UNIT_GOT_FXVETHER = 8199,           //FXVモード→Realモード経由でのQEther通信
        UNIT_GOTETHER_FXV_ETHER = 8203,		//FXVモード→MXモードでのQEther通信
    }
}
