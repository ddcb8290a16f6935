using System;

namespace Mileria.SOLNORIA.Parser.CIP
{
    /// <summary>
    /// Save a constant character string.
    /// </summary>
    public class ParseConstant
    {
        #region Const Field

        #region Public

        /// <summary>
        /// File
        /// </summary>
        public static readonly string File = "File";

        /// <summary>
        /// Device
        /// </summary>
        public static readonly string Device = "Device";

        /// <summary>
        /// DeviceClassification
        /// </summary>
        public static readonly string DeviceClassification = "Device Classification";

        /// <summary>
        /// Params
        /// </summary>
        public static readonly string Params = "Params";

        /// <summary>
        /// Groups
        /// </summary>
        public static readonly string Groups = "Groups";

        /// <summary>
        /// Assembly
        /// </summary>
        public static readonly string Assembly = "Assembly";

        /// <summary>
        /// Connection Manager
        /// </summary>
        public static readonly string ConnectionManager = "Connection Manager";

        /// <summary>
        /// Capacity
        /// </summary>
        public static readonly string Capacity = "Capacity";

        /// <summary>
        /// Modular
        /// </summary>
        public static readonly string Modular = "Modular";

        /// <summary>
        /// DescText
        /// </summary>
        public static readonly string DescText = "DescText";

        /// <summary>
        /// CreateDate
        /// </summary>
        public static readonly string CreateDate = "CreateDate";

        /// <summary>
        /// CreateTime
        /// </summary>
        public static readonly string CreateTime = "CreateTime";

        /// <summary>
        /// ModDate
        /// </summary>
        public static readonly string ModDate = "ModDate";

        /// <summary>
        /// ModTime
        /// </summary>
        public static readonly string ModTime = "ModTime";

        /// <summary>
        /// Revision
        /// </summary>
        public static readonly string Revision = "Revision";

        /// <summary>
        /// HomeURL
        /// </summary>
        public static readonly string HomeURL = "HomeURL";

        /// <summary>
        /// Exclude
        /// </summary>
        public static readonly string Exclude = "Exclude";

        /// <summary>
        /// VendCode
        /// </summary>
        public static readonly string VendCode = "VendCode";

        /// <summary>
        /// VendName
        /// </summary>
        public static readonly string VendName = "VendName";

        /// <summary>
        /// ProdType
        /// </summary>
        public static readonly string ProdType = "ProdType";

        /// <summary>
        /// ProdTypeStr
        /// </summary>
        public static readonly string ProdTypeStr = "ProdTypeStr";

        /// <summary>
        /// ProdCode
        /// </summary>
        public static readonly string ProdCode = "ProdCode";

        /// <summary>
        /// MajRev
        /// </summary>
        public static readonly string MajRev = "MajRev";

        /// <summary>
        /// MinRev
        /// </summary>
        public static readonly string MinRev = "MinRev";

        /// <summary>
        /// ProdName
        /// </summary>
        public static readonly string ProdName = "ProdName";

        /// <summary>
        /// Catalog
        /// </summary>
        public static readonly string Catalog = "Catalog";

        /// <summary>
        /// ExcludeFromAdapterRackConnection
        /// </summary>
        public static readonly string ExcludeFromAdapterRackConnection = "ExcludeFromAdapterRackConnection";

        /// <summary>
        /// Icon
        /// </summary>
        public static readonly string Icon = "Icon";

        /// <summary>
        /// IconContents
        /// </summary>
        public static readonly string IconContents = "IconContents";

        /// <summary>
        /// Class
        /// </summary>
        public static readonly string Class = "Class";
        
        /// <summary>
        /// Param
        /// </summary>
        public static readonly string Param = "Param";
        
        /// <summary>
        /// ProxyParam
        /// </summary>
        public static readonly string ProxyParam = "ProxyParam";

        /// <summary>
        /// ProxiedParam
        /// </summary>
        public static readonly string ProxiedParam = "ProxiedParam";

        /// <summary>
        /// Enum
        /// </summary>
        public static readonly string Enum = "Enum";
        
        /// <summary>
        /// ProxyEnum
        /// </summary>
        public static readonly string ProxyEnum = "ProxyEnum";

        /// <summary>
        /// ProxiedEnum
        /// </summary>
        public static readonly string ProxiedEnum = "ProxiedEnum";

        /// <summary>
        /// Fixed
        /// </summary>
        public static readonly string Fixed = "Fixed";

        /// <summary>
        /// ConstructedParam
        /// </summary>
        public static readonly string ConstructedParam = "ConstructedParam";
        
        /// <summary>
        /// ProxyConstructedParam
        /// </summary>
        public static readonly string ProxyConstructedParam = "ProxyConstructedParam";

        /// <summary>
        /// ProxiedConstructedParam
        /// </summary>
        public static readonly string ProxiedConstructedParam = "ProxiedConstructedParam";

        /// <summary>
        /// Ranges
        /// </summary>
        public static readonly string Ranges = "Ranges";
        
        /// <summary>
        /// ProxyRanges
        /// </summary>
        public static readonly string ProxyRanges = "ProxyRanges";

        /// <summary>
        /// ProxiedRanges
        /// </summary>
        public static readonly string ProxiedRanges = "ProxiedRanges";
        
        /// <summary>
        /// Group
        /// </summary>
        public static readonly string Group = "Group";
        
        /// <summary>
        /// Assem
        /// </summary>
        public static readonly string Assem = "Assem";

        /// <summary>
        /// AssemExa
        /// </summary>
        public static readonly string AssemExa = "AssemExa";

        /// <summary>
        /// ProxyAssem
        /// </summary>
        public static readonly string ProxyAssem = "ProxyAssem";

        /// <summary>
        /// ProxiedAssem
        /// </summary>
        public static readonly string ProxiedAssem = "ProxiedAssem";

        /// <summary>
        /// Connection
        /// </summary>
        public static readonly string Connection = "Connection";
        
        /// <summary>
        /// ProxyConnect
        /// </summary>
        public static readonly string ProxyConnect = "ProxyConnect";

        /// <summary>
        /// ProxiedConnect
        /// </summary>
        public static readonly string ProxiedConnect = "ProxiedConnect";
        
        /// <summary>
        /// ConnectivityTestConnect1
        /// </summary>
        public static readonly string ConnectivityTestConnect1 = "ConnectivityTestConnect1";

        #region 今は存在しないが、きっと将来現れるそれ。

        /// <summary>
        /// TSpec
        /// </summary>
        public static readonly string TSpec = "TSpec";

        #endregion

        /// <summary>
        /// MaxCIPConnections
        /// </summary>
        public static readonly string MaxCIPConnections = "MaxCIPConnections";

        /// <summary>
        /// MaxConsumersPerMcast
        /// </summary>
        public static readonly string MaxConsumersPerMcast = "MaxConsumersPerMcast";

        /// <summary>
        /// DefineSlotsInRack
        /// </summary>
        public static readonly string DefineSlotsInRack = "DefineSlotsInRack";

        /// <summary>
        /// SlotDisplayRule
        /// </summary>
        public static readonly string SlotDisplayRule = "SlotDisplayRule";

        /// <summary>
        /// Width
        /// </summary>
        public static readonly string Width = "Width";

        /// <summary>
        /// Rack
        /// </summary>
        public static readonly string Rack = "Rack";

        #endregion

        #endregion   
    }
}
