/*
 * Holds one communication-target setting as six unsigned values: unit kind, IP address, protocol,
 * port, host port and option. Instances start zeroed and are filled by Initialize or reset by
 * Clear. The class can compare itself with another target field by field. It can render itself as
 * display text, using the target names from ST_PARAM_WNDINFO_SIMPLECPUCOMM and a chosen number
 * base, or as a semicolon-joined copy string.
 */
using System.Text;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class SimpleCPUCommunicateTarget
    {
        #region member

        /// <summary>
        /// A unit kind of 0 is how ToString tells that no target is connected, so zeroed state
        /// means "not connected".
        /// </summary>
        uint m_wUnitKind;
        uint m_wIPAddress;
        uint m_wProtocolType;
        uint m_wPortNo;
        uint m_wHostPortNo;
        uint m_wOption;

        #endregion

        #region property

        public uint UnitKind
        {
            get
            {
                return m_wUnitKind;
            }
        }

        public uint IPAddressValue
        {
            get
            {
                return m_wIPAddress;
            }
        }

        public uint ProtocolType
        {
            get
            {
                return m_wProtocolType;
            }
        }

        public uint PortNo
        {
            get
            {
                return m_wPortNo;
            }
        }

        public uint HostPortNo
        {
            get
            {
                return m_wHostPortNo;
            }
        }

        public uint Option
        {
            get
            {
                return m_wOption;
            }
        }

        #endregion

        #region constructor

        public SimpleCPUCommunicateTarget()
        {
            m_wUnitKind = 0;
            m_wIPAddress = 0;
            m_wProtocolType = 0;
            m_wPortNo = 0;
            m_wHostPortNo = 0;
            m_wOption = 0;
        }

        #endregion

        #region public method

        /// <summary>
        /// Overwrites all six fields exactly as given, with no range or consistency checks.
        /// </summary>
        public void Initialize(uint wUnitKind, uint wIPAddress, uint wProtocolType,
                                uint wPortNo, uint wHostPortNo, uint wOption)
        {
            m_wUnitKind = wUnitKind;
            m_wIPAddress = wIPAddress;
            m_wProtocolType = wProtocolType;
            m_wPortNo = wPortNo;
            m_wHostPortNo = wHostPortNo;
            m_wOption = wOption;
        }

        /// <summary>
        /// Restores the constructor's all-zero state, after which ToString reports the
        /// not-connected text.
        /// </summary>
        public void Clear()
        {
            m_wUnitKind = 0;
            m_wIPAddress = 0;
            m_wProtocolType = 0;
            m_wPortNo = 0;
            m_wHostPortNo = 0;
            m_wOption = 0;
        }

        /// <summary>
        /// An overload taking this type, so object.Equals and GetHashCode are unaffected. All six
        /// values must match; a null target throws NullReferenceException when its properties are
        /// read.
        /// </summary>
        public bool Equals(SimpleCPUCommunicateTarget target)
        {
            if (target.UnitKind == m_wUnitKind
                && target.IPAddressValue == m_wIPAddress
                && target.ProtocolType == m_wProtocolType
                && target.PortNo == m_wPortNo
                && target.HostPortNo == m_wHostPortNo
                && target.Option == m_wOption)
            {
                return true;
            }

            return false;
        }
        public string ToString(BaseNumber baseNum,
                                ST_PARAM_WNDINFO_SIMPLECPUCOMM stWndInfo)
        {
            // Any nonzero unit kind counts as connected, even one absent from the window info's
            // target list.
            if (m_wUnitKind != 0)
            {
                string strName = string.Empty;
                // Takes the name of the first entry whose dwTargetID equals the unit kind. If none
                // matches, the name stays empty but the formatted text is still produced.
                foreach (ST_PARAM_WNDINFO_SIMPLECPUCOMM_TARGET target in stWndInfo.stCommTarget)
                {
                    if (m_wUnitKind == target.dwTargetID)
                    {
                        strName = target.szTargetName;
                        break;
                    }
                }
                // The stored uint is wrapped in the IPAddress helper so it can be printed in the
                // base chosen by baseNum.
                Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ipTemp = new Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress(Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.TypeNomal, m_wIPAddress);
                // The target name and formatted address are passed as the first and second format
                // arguments to the localized connect string.
                return string.Format(StringResource.Instance.GetString(SimpleCpuValue.SID_TARGET_CONNECT_FORMAT),
                                                                        strName,
                                                                        ipTemp.ToString(baseNum));
            }
            else
            {
                return StringResource.Instance.GetString(SimpleCpuValue.SID_TARGET_NOT_CONNECT);
            }
        }

        /// <summary>
        /// Joins the six fields in declaration order as decimal numbers separated by ";". For
        /// example, unit kind 1, address 0, protocol 2, port 5000, host port 0 and option 0 give
        /// "1;0;2;5000;0;0". The text is unaffected by baseNum.
        /// </summary>
        public string ToCopyString()
        {
            return m_wUnitKind.ToString() + ";"
                        + m_wIPAddress.ToString() + ";"
                        + m_wProtocolType.ToString() + ";"
                        + m_wPortNo.ToString() + ";"
                        + m_wHostPortNo.ToString() + ";"
                        + m_wOption.ToString();
        }

        #endregion
    }
}
