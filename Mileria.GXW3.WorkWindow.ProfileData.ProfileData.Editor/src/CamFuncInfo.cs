/*
 * Maps cam curve type numbers to their display names from the shared string table, using one fixed
 * table whose row order also sets the combo box order. The combo list string is built by walking
 * row indices, turning each index into a curve number and that number into a name. Lookups scan
 * the table in either direction. They return 0xFFFF or an empty string when nothing matches.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public class CamFuncInfo
    {
        /// <summary>
        /// Pairs the string-table ID of a curve's display name with the curve type ID that is
        /// stored as its number.
        /// </summary>
        public struct CAM_FUNC_NO_INFO
        {
            public GXW3StringID stringID;
            public CamCurveID curveID;

            public CAM_FUNC_NO_INFO(GXW3StringID stringID, CamCurveID curveID)
            {
                this.stringID = stringID;
                this.curveID = curveID;
            }
        };

        /// <summary>
        /// Static, so every instance shares one string table; the factory runs once, when the class
        /// is first used.
        /// </summary>
        static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();


        /// <summary>
        /// Row position is the combo index: index 0 is the CV curve and index 12 is the IPS curve,
        /// 13 rows in all.
        /// </summary>
        private CAM_FUNC_NO_INFO[] m_FuncNoInfoTable = new CAM_FUNC_NO_INFO[]
        {
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_CV_CURVE,     CamCurveID.CAM_CURVE_TYPE_CV),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_PRB_CURVE,    CamCurveID.CAM_CURVE_TYPE_PRB),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_5PCY_CURVE,   CamCurveID.CAM_CURVE_TYPE_5P),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_5PCYAR_CURVE, CamCurveID.CAM_CURVE_TYPE_5PAR),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_SH_CURVE,     CamCurveID.CAM_CURVE_TYPE_SH),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_CY_CURVE,     CamCurveID.CAM_CURVE_TYPE_CY),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_MT_CURVE,     CamCurveID.CAM_CURVE_TYPE_MT),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_MS_CURVE,     CamCurveID.CAM_CURVE_TYPE_MS),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_MCV_CURVE,    CamCurveID.CAM_CURVE_TYPE_MCV),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_TRP_CURVE,    CamCurveID.CAM_CURVE_TYPE_TRP),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_ITRP_CURVE,   CamCurveID.CAM_CURVE_TYPE_ITRP),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_PS_CURVE,     CamCurveID.CAM_CURVE_TYPE_PS),
            new CAM_FUNC_NO_INFO(GXW3StringID.ID_IPS_CURVE,    CamCurveID.CAM_CURVE_TYPE_IPS),
        };

        /// <summary>
        /// Joins the names with "|" and puts no separator before the first name. For example, the
        /// first two rows give "CV name|PRB name"; an empty table gives "".
        /// </summary>
        public string GetComboListString()
        {
            int iMax = this.m_FuncNoInfoTable.Count();

            string strComboListStr = "";

            for (int CurveTypeNo = 0; CurveTypeNo < iMax; CurveTypeNo++)
            {
                string strFuncName = this.GetFuncName(this.GetCurveFuncNo(CurveTypeNo));
                strComboListStr += ("" == strComboListStr) ? strFuncName : ("|" + strFuncName);
            }

            return (strComboListStr);
        }

        /// <summary>
        /// Compares the text exactly with Equals, so a case difference fails; the first matching
        /// row wins, and an unknown name returns 0xFFFF.
        /// </summary>
        public ushort GetCurveFuncNo(string szFuncNoName)
        {
            ushort wPatternNo = 0xFFFF;

            foreach (CAM_FUNC_NO_INFO rInfo in this.m_FuncNoInfoTable)
            {
                String strFuncName = m_resourceController.GetString(rInfo.stringID);
                if (szFuncNoName.Equals(strFuncName))
                {
                    wPatternNo = (ushort)rInfo.curveID;
                    break;
                }
            }

            return (wPatternNo);
        }

        /// <summary>
        /// Reverse of the name lookup: the first row whose curve ID, cast to ushort, equals the
        /// number gives the name; otherwise the result is "".
        /// </summary>
        public string GetFuncName(ushort wFunceNo)
        {
            string strFuncNoName = "";

            foreach (CAM_FUNC_NO_INFO rInfo in this.m_FuncNoInfoTable)
            {
                if ((ushort)rInfo.curveID == wFunceNo)
                {
                    strFuncNoName = m_resourceController.GetString(rInfo.stringID);
                    break;
                }
            }

            return (strFuncNoName);
        }

        public ushort GetCurveFuncNo(int iComboIdx)
        {
            ushort wPatternNo = 0xFFFF;

            // With 13 rows, an index of -1 or 13 fails this check and returns 0xFFFF.
            if (0 <= iComboIdx && this.m_FuncNoInfoTable.Count() > iComboIdx)
            {
                wPatternNo = (ushort)this.m_FuncNoInfoTable[iComboIdx].curveID;
            }

            return (wPatternNo);
        }

        /// <summary>
        /// Equals the number of combo entries that GetComboListString produces.
        /// </summary>
        public int GetCount()
        {
            int iRetCount = this.m_FuncNoInfoTable.Count();

            return iRetCount;
        }
    }
}
