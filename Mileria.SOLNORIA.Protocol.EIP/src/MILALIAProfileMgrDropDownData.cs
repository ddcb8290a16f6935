#region Using Directives

using System.Collections.Generic;

using Mileria.SOLNORIA.Common;

using Mileria.SOLNORIA.Protocol.EIP.Properties;

#endregion

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
    /// This class is drop-down list data in the SOLNORIAProfileMgrDlg.
    /// </summary>
    public class MILALIAProfileMgrDropDownData
    {
        #region "     Define     "

        /// <summary>
        /// Drop-down list definitions.
        /// </summary>
        public enum CmbIndex
        {
            /// <summary>
            /// All
            /// </summary>
            All = 0,
            /// <summary>
            /// VenderName
            /// </summary>
            Vender = 1,
            /// <summary>
            /// ProductTypeName
            /// </summary>
            ProductTypeName = 2,
            /// <summary>
            /// UnitName
            /// </summary>
            UnitName = 3
        };

        #endregion

        #region "     Property     "

        /// <summary>
        /// List of drop-down items.
        /// </summary>
        public static List<KeyValue> CMB_FILTER_DATA
        {
            get;
            private set;
        }

        /// <summary>
        /// A string of "All".
        /// </summary>
        public static string STR_ALL
        {
            get;
            private set;
        }

        /// <summary>
        /// A string of Vender.
        /// </summary>
        public static string STR_VENDER
        {
            get;
            private set;
        }

        /// <summary>
        /// A string of ProductTypeName.
        /// </summary>
        public static string STR_PRDTYPENAME
        {
            get;
            private set;
        }

        /// <summary>
        /// A string of Unit Name.
        /// </summary>
        public static string STR_UNITNAME
        {
            get;
            private set;
        }

        /// <summary>
        /// A string of Revison.
        /// </summary>
        public static string STR_REVISON
        {
            get;
            private set;
        }

        /// <summary>
        /// A string of DeleteStatus.
        /// </summary>
        public static string STR_DELETESTATUS
        {
            get;
            private set;
        }

        #endregion

        #region "     Constructor & Destructor    "

        /// <summary>
        /// Static constructor
        /// </summary>
        static MILALIAProfileMgrDropDownData()
        {
            // Resource strings are read once, in the culture current on first use of this type. A
            // later culture change is not reflected.
            STR_ALL               = Resources.PROFILE_MANAGEMENT_EIP_LIST_ALL;
            STR_VENDER            = Resources.PROFILE_MANAGEMENT_EIP_LIST_VENDNAME;
            STR_PRDTYPENAME       = Resources.PROFILE_MANAGEMENT_EIP_LIST_PRODTYPESTR;
            // The unit-name label is taken from the catalog-number resource.
            STR_UNITNAME          = Resources.PROFILE_MANAGEMENT_EIP_LIST_CATALOG_NUMBER;
            STR_REVISON           = Resources.PROFILE_MANAGEMENT_EIP_LIST_REVISION;
            STR_DELETESTATUS      = Resources.PROFILE_MANAGEMENT_EIP_LIST_DELETE_STATUS;

            // The list order must keep each entry's position equal to its key.
            // GetFilterProfileListProtocol compares SelectedIndex against CmbIndex.All, and Load
            // selects All by index.
            CMB_FILTER_DATA = new List<KeyValue>() { new KeyValue((int)CmbIndex.All, STR_ALL),
                                                     new KeyValue((int)CmbIndex.Vender, STR_VENDER),
                                                     new KeyValue((int)CmbIndex.ProductTypeName, STR_PRDTYPENAME),
                                                     new KeyValue((int)CmbIndex.UnitName, STR_UNITNAME)   
                                                     };
        }

        #endregion
    }
}
