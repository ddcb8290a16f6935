// Stand-in for the unit FB controller (IUnitFBController) over the native unit FB library, which is
// not here. It keeps the unit FBs placed in this session in memory (parts name -> element ID); the
// library holds no unit FB label comments and no unit I/O data, so reading comments reads nothing
// and the intellisense list is empty. The read-comment messages are shown as the suite shows them.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.Controller.Library.Managed.UnitFBController
{
    public class UnitFBControllerProxy : IUnitFBController, Mileria.GXW3.ServiceBus.Managed.IServiceProxy
    {
        private IntPtr m_native;
        private readonly Dictionary<string, ulong> m_unitFBs = new Dictionary<string, ulong>();
        private ulong m_nextElementID = 1;
        private bool m_ignoreUnitUpdate;

        public void SetNativeService(IntPtr impl) { m_native = impl; }

        public bool IsEmpty() => m_native == IntPtr.Zero;

        /// <summary>The stand-in library states no versions.</summary>
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion => null;
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion => null;
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion => null;

        public int GetIntellisense(out List<IntellisenseData> IntellisenseDataList)
        {
            IntellisenseDataList = new List<IntellisenseData>();
            return ResultCode.Success;
        }

        public int AddUnitFB(string strPartsName, out ulong elementID)
        {
            elementID = 0;
            if (string.IsNullOrEmpty(strPartsName))
            {
                return ResultCode.Failed;
            }
            if (!m_unitFBs.TryGetValue(strPartsName, out elementID))
            {
                elementID = m_nextElementID++;
                m_unitFBs[strPartsName] = elementID;
            }
            return ResultCode.Success;
        }

        public int AddUnitFB(UnitInfoData unitInfoData, string strPartsName, out ulong elementID)
        {
            return AddUnitFB(strPartsName, out elementID);
        }

        public bool ContainsUnitFBParts(string strPartsName)
        {
            return !string.IsNullOrEmpty(strPartsName) && m_unitFBs.ContainsKey(strPartsName);
        }

        public bool SetIgnoringUnitUpdateEvent(bool bIgnore)
        {
            m_ignoreUnitUpdate = bIgnore;
            return true;
        }

        /// <summary>No unit I/O data is held, so there is nothing to reflect; refused while updates are ignored.</summary>
        public bool ReflectUnitIOSettingToUnitLabelFB()
        {
            return !m_ignoreUnitUpdate;
        }

        public int ReadUnitFBLabelComment(Dictionary<int, string> languages, out string szErrorMessage)
        {
            szErrorMessage = string.Empty;
            return ResultCode.Success;
        }

        public int DispMessageReadComment(string szErrorUnitLabelFB, string szErrorSampleComment, string szErrorMlibSlibProcess)
        {
            var lines = new List<string>();
            foreach (string message in new[] { szErrorUnitLabelFB, szErrorSampleComment, szErrorMlibSlibProcess })
            {
                if (!string.IsNullOrEmpty(message))
                {
                    lines.Add(message);
                }
            }
            if (lines.Count == 0)
            {
                return ResultCode.Success;
            }
            MessageBox.Show(string.Join("\n", lines), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return ResultCode.Failed;
        }
    }
}
