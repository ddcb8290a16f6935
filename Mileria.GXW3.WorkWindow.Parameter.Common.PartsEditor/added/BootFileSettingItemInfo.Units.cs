// Missing from this assembly's files: the boot file item info's reading of a stored protocol
// pointer name (GetProtocolUnitInfoFromDataName, called by InitializeItem as the uex pointer's
// GetExUnitInfoFromDataName is), and the unit lists the boot file kind chooser (AddClassDialog)
// offers. A stored name is the data name, three hex digits of the number and a two-digit suffix
// (ConvertUexDataName); the number 3FF names the unit entered by its name alone.
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class BootFileSettingItemInfo
    {
        /// <summary>
        /// プロトコルデータポインタのデータ名からIO番号とユニット名を取得
        /// </summary>
        /// <param name="szSource">設定されているデータ名</param>
        /// <param name="argIoNo">IO番号</param>
        /// <param name="szUnitType">ユニット名（見つからない場合は空）</param>
        public void GetProtocolUnitInfoFromDataName(string szSource, out uint argIoNo, out string szUnitType)
        {
            argIoNo = 0;
            szUnitType = string.Empty;
            uint number;
            if (szSource == null || szSource.Length < 6
                || !uint.TryParse(szSource.Substring(3, 3), System.Globalization.NumberStyles.HexNumber, null, out number))
            {
                return;
            }

            // As in GetExUnitInfoFromDataName: without support the digits are the I/O number / 16.
            argIoNo = (1 == m_iRetSupport) ? number : number * 16;
            if (0x3FF == number)
            {
                // The reserved number: the type 4 unit with support, the transmission unit (type 1) without.
                uint reservedType = (1 == m_iRetSupport) ? 4u : 1u;
                foreach (KeyValuePair<string, uint> unit in m_ProtocolUnitMap)
                {
                    if (reservedType == unit.Value)
                    {
                        szUnitType = unit.Key;
                        break;
                    }
                }
                return;
            }

            foreach (KeyValuePair<uint, string> unit in GetProtocolUnitList())
            {
                if (argIoNo == unit.Key)
                {
                    szUnitType = unit.Value;
                    break;
                }
            }
        }

        /// <summary>
        /// プロトコルデータを設定できるユニット（ネットワークユニット、伝送ユニットモジュール）の一覧（IO番号, ユニット名）
        /// </summary>
        internal List<KeyValuePair<uint, string>> GetProtocolUnitList()
        {
            List<KeyValuePair<uint, string>> units = new List<KeyValuePair<uint, string>>();
            uint ioNo;
            string unitType;
            foreach (IElement element in FindProjectElements(Project.Types.ParameterMELSECNETUnitInfo))
            {
                GetProtocolUnitDispName(2, element, false, 0, out ioNo, out unitType);
                if (!string.IsNullOrEmpty(unitType))
                {
                    units.Add(new KeyValuePair<uint, string>(ioNo, unitType));
                }
            }
            foreach (IElement folder in FindProjectElements(Project.Types.IntelliUnitModuleFolder))
            {
                GetProtocolUnitDispName(3, folder, false, 0, out ioNo, out unitType);
                if (!string.IsNullOrEmpty(unitType))
                {
                    units.Add(new KeyValuePair<uint, string>(ioNo, unitType));
                }
            }
            return units;
        }

        /// <summary>
        /// 拡張ユニット（組込ユニットモジュール）の一覧（IO番号, ユニット名）
        /// </summary>
        internal List<KeyValuePair<uint, string>> GetExUnitList()
        {
            List<KeyValuePair<uint, string>> units = new List<KeyValuePair<uint, string>>();
            uint ioNo;
            string unitType;
            foreach (IElement folder in FindProjectElements(Project.Types.IntelliUnitModuleFolder))
            {
                if (GetExUnitInfo(folder, out ioNo, out unitType))
                {
                    units.Add(new KeyValuePair<uint, string>(ioNo, unitType));
                }
            }
            return units;
        }

        private static IElement[] FindProjectElements(uint type)
        {
            using (EntityProvider entProvider = new EntityProvider())
            {
                IRoot projectRoot = entProvider.FindRoot("Project");
                IElement[] elements = (projectRoot == null) ? null : projectRoot.FindDescendants(type);
                return elements ?? new IElement[0];
            }
        }
    }
}
