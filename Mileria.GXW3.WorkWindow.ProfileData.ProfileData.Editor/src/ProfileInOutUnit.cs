/*
 * Holds one profile's input (specified/display) and output (DCSS) unit settings, along with its
 * cycle, stroke, cycle-time, velocity and acceleration values and their decimal lengths, all as
 * public fields that callers fill and read. The constructor builds a table that pairs each
 * ProfileUnitIndex code with its localized unit name, taken from a shared static StringTable.
 * Codes and names are translated in both directions through that table. The "others" code stands
 * for free text kept in szUnitIn or szUnitOut. The format helpers turn the stored decimal lengths
 * into composite format strings for rendering the values, and the velocity, acceleration and jump
 * helpers build "unit/suffix" labels from szUnitOut.
 */
using System.Text;
using Mileria.GXW3.Controller.OperateProfileData.Managed;
using Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>入出力単位設定状態</summary>
    public class ProfileInOutUnit
    {
        /// <summary>単位データ</summary>
        private UnitItem[] m_UnitTable;
        /// <summary>
        /// Static, so it is initialized once when the type is first used and shared by every
        /// instance; every localized unit name and suffix in this class comes from it.
        /// </summary>
        private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>単位設定値</summary>
        public class UnitItem {
            public UnitItem(ushort wIndex, string szUnit, string szFormat) {
                this.wIndex = wIndex;
                this.szUnit = szUnit;
                this.szFormat = szFormat;
            }
            /// <summary>
            /// wIndex is the ProfileUnitIndex code and szUnit is the localized name that is both
            /// shown and compared against szUnitIn/szUnitOut; every entry gets the same szFormat
            /// string.
            /// </summary>
            public ushort wIndex;         
            public string szUnit;         
            public string szFormat;       
        }

        /// <summary>指定 / 表示単位</summary>
        public ushort wUnitIn;       
        /// <summary>表示単位文字列</summary>
        public string szUnitIn;      
        /// <summary>1サイクル</summary>
        public double d1Cycle;      
        /// <summary>1サイクル小数点桁数</summary>
        public ushort w1CycleDecLen;   
            
        /// <summary>DCSS 単位</summary>
        public ushort wUnitOut;       
        /// <summary>DCSS 単位文字列</summary>
        public string szUnitOut;      
        /// <summary>ストローク</summary>
        public double dStroke;       
        /// <summary>ストローク小数点桁数</summary>
        public ushort wStrokeDecLen;    
            
        /// <summary>1サイクル時間</summary>
        public double d1CycleTime;   
        /// <summary>最小1サイクル時間</summary>
        public double d1CycleTimeMin;
        /// <summary>最大1サイクル時間</summary>
        public double d1CycleTimeMax;

        /// <summary>DCSS 速度</summary>
        public double dVelocity;     
        /// <summary>DCSS 速度小数点桁数</summary>
        public ushort wVelocityDecLen;  
        
        /// <summary>DCSS 加速度</summary>
        public double dAccelerate;   
        /// <summary>DCSS 加速度小数点桁数</summary>
        public ushort wAccelerateDecLen;

        /// <summary>情報初期設定：コンストラクタ</summary>
        public ProfileInOutUnit()
        {
            // Lookups scan the table for a matching wIndex or szUnit rather than indexing by
            // position, so the order of the entries does not affect results; a unit code with no
            // entry simply finds no match.
            m_UnitTable = new UnitItem[] {
                /* 0 */ new UnitItem((ushort)ProfileUnitIndex.UnitIndex_none, m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_None), m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Format)), 
                /* 1 */ new UnitItem((ushort)ProfileUnitIndex.UnitIndex_mm, m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Millimeter), m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Format)), 
                /* 2 */ new UnitItem((ushort)ProfileUnitIndex.UnitIndex_in, m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Mickey_Inch), m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Format)), 
                /* 3 */ new UnitItem((ushort)ProfileUnitIndex.UnitIndex_pls, m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Pulse), m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Format)), 
                /* 4 */ new UnitItem((ushort)ProfileUnitIndex.UnitIndex_deg, m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Degree), m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Format)), 
                /* 5 */ new UnitItem((ushort)ProfileUnitIndex.UnitIndex_others, m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Etc), m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Format)) 
            };
        }

        #region 設定保存値：取得
        /// <summary>指定 / 表示単位文字列取得</summary>
        /// <param name="isNonChange">変換変更処理</param>
        /// <returns></returns>
        public string GetUnitInText(bool isNonChange = false)
        {
            // The "others" code returns the free text in szUnitIn instead of a table name; a code
            // that matches no table entry returns the empty string; isNonChange is not read.
            string unitText = string.Empty;
            // その他単位文字列のみ
            if ((ushort)ProfileUnitIndex.UnitIndex_others == wUnitIn)
            {
                unitText = szUnitIn;
            }
            else
            {
                foreach (UnitItem item in m_UnitTable)
                {
                    if (wUnitIn == item.wIndex)
                    {
                        unitText = item.szUnit;
                        break;
                    }
                }
            }
            return unitText;
        }
        /// <summary>DCSS 単位文字列取得</summary>
        /// <param name="isNonChange">変換変更処理</param>
        /// <returns></returns>
        public string GetUnitOutText(bool isNonChange = false)
        {
            // Same lookup as GetUnitInText, applied to wUnitOut/szUnitOut.
            string unitText = string.Empty;
            // その他単位文字列のみ
            if ((ushort)ProfileUnitIndex.UnitIndex_others == wUnitOut)
            {
                unitText = szUnitOut;
            }
            else
            {
                foreach (UnitItem item in m_UnitTable)
                {
                    if (wUnitOut == item.wIndex)
                    {
                        unitText = item.szUnit;
                        break;
                    }
                }
            }
            return unitText;
        }
        /// <summary>指定 / 表示単位index取得</summary>
        /// <returns>単位index</returns>
        public ushort GetwUnitin()
        {
            // Inverse of GetUnitInText, and it overwrites wUnitIn as a side effect. It defaults to
            // "others" and replaces that only on an exact, case-sensitive name match. Example:
            // szUnitIn equal to the localized millimetre name gives UnitIndex_mm, while custom
            // text such as "rev" gives others, so GetUnitInText then returns "rev".
            wUnitIn = (ushort)ProfileUnitIndex.UnitIndex_others;
            foreach (UnitItem item in m_UnitTable)
            {
                if (szUnitIn == item.szUnit)
                {
                    wUnitIn = item.wIndex;
                    break;
                }
            }
            return wUnitIn;
        }
        /// <summary>DCSS 単位index取得</summary>
        /// <returns>単位index</returns>
        public ushort GetwUnitOut()
        {
            // Same as GetwUnitin for the output unit; it overwrites wUnitOut.
            wUnitOut = (ushort)ProfileUnitIndex.UnitIndex_others;
            foreach (UnitItem item in m_UnitTable)
            {
                if (szUnitOut == item.szUnit)
                {
                    wUnitOut = item.wIndex;
                    break;
                }
            }
            return wUnitOut;
        }
        #endregion
        #region 書式文字列
        /// <summary>書式文字列取得</summary>
        /// <param name="wDecLen">小数点取得桁数</param>
        /// <returns></returns>
        public string GetFromat(ushort wDecLen)
        {
            // Builds a fixed-point composite format string. Example: wDecLen 3 gives "{0:F3}", so
            // string.Format renders 1.5 as "1.500"; with 0 it gives "{0:F0}", which rounds to a
            // whole number.
            return "{0:F" + string.Format("{0:D}", wDecLen) + "}";
        }

        /// <summary>書式文字列取得 - 1サイクル</summary>
        /// <returns></returns>
        public string Get1CycleFormat()
        {
            return GetFromat(w1CycleDecLen);
        }
        /// <summary>書式文字列取得 - ストローク</summary>
        /// <returns></returns>
        public string GetStrokeFormat()
        {
            return GetFromat(wStrokeDecLen);
        }
        /// <summary>書式文字列取得 - DCSS 速度</summary>
        /// <returns></returns>
        public string GetVelocityFormat()
        {
            return GetFromat(wVelocityDecLen);
        }
        #endregion
        #region 単位情報文字列
        /// <summary>1サイクル単位情報取得</summary>
        /// <returns></returns> 
        public string Get1CycleStr()
        {
            // Example: d1Cycle 360 with w1CycleDecLen 1 renders as "360.0".
            return string.Format(Get1CycleFormat(), d1Cycle);
        }
        /// <summary>ストローク単位情報取得</summary>
        /// <returns></returns> 
        public string GetStrokeStr()
        {
            // Renders dStroke with wStrokeDecLen decimals, in the same way.
            return string.Format(GetStrokeFormat(), dStroke);
        }
        /// <summary>vel単位情報取得</summary>
        /// <returns></returns> 
        public string GetVelStr()
        {
            string szStr = string.Empty;

            // This compares the text of szUnitOut, not wUnitOut, against the localized "others"
            // name. Only that exact name is returned bare; custom free text falls through and
            // still gets a suffix.
            if (m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Etc) == szUnitOut)
            {
                return szUnitOut;
            }

            // Pulse units get the per-millisecond suffix; every other code, including "others"
            // with custom text, gets the per-stroke suffix, giving "<unit>/<suffix>".
            if ((ushort)ProfileUnitIndex.UnitIndex_pls == wUnitOut)
            {
               szStr = szStr + szUnitOut + "/" + m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Slash_Millsec);
            }
            else
            {
                szStr = szStr + szUnitOut + "/" + m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Slash_Stroke);
            }

            return szStr;
        }

        /// <summary>Accelerate単位情報取得</summary>
        /// <returns></returns> 
        public string GetAccStr()
        {
            string szStr = string.Empty;

            // Same pattern as GetVelStr, using the acceleration suffix strings.
            if (m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Etc) == szUnitOut)
            {
                return szUnitOut;
            }

            if ((ushort)ProfileUnitIndex.UnitIndex_pls == wUnitOut)
            {
                szStr = szStr + szUnitOut + "/" + m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Slash_Millsec_2);
            }
            else
            {
                szStr = szStr + szUnitOut + "/" + m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Slash_Stroke2);
            }

            return szStr;
        }

        /// <summary>Jump単位情報取得</summary>
        /// <returns></returns> 
        public string GetJumpStr()
        {
            string szStr = string.Empty;

            // Same pattern as GetVelStr, using the jump suffix strings.
            if (m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Etc) == szUnitOut)
            {
                return szUnitOut;
            }

            if ((ushort)ProfileUnitIndex.UnitIndex_pls == wUnitOut)
            {
                szStr = szStr + szUnitOut + "/" + m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Slash_Millsec_3);
            }
            else
            {
                szStr = szStr + szUnitOut + "/" + m_resourceController.GetString(GXW3StringID.ProfileEditor_UnitName_Slash_Stroke_3);
            }

            return szStr;
        }

        /// <summary>速度設定小数点桁数設定</summary>
        /// <returns></returns> 
        public ushort GetDecVelocity()
        {
            // The result is stored in wVelocityDecLen, so call this after changing wUnitOut and
            // before GetVelocityFormat. Millimetres give 2, pulses give 0, and every other code,
            // including unknown ones, gives 3.
            switch(wUnitOut)
            {
                case (ushort)ProfileUnitIndex.UnitIndex_mm:
                    {
                        wVelocityDecLen = 2;
                    }
                    break;
                case (ushort)ProfileUnitIndex.UnitIndex_deg:
                    {
                        wVelocityDecLen = 3;
                    }
                    break;
                case (ushort)ProfileUnitIndex.UnitIndex_in:
                    {
                        wVelocityDecLen = 3;
                    }
                    break;
                case (ushort)ProfileUnitIndex.UnitIndex_pls:
                    {
                        wVelocityDecLen = 0;
                    }
                    break;
                case (ushort)ProfileUnitIndex.UnitIndex_none:
                    {
                        wVelocityDecLen = 3;
                    }
                    break;
                default:
                    {
                        wVelocityDecLen = 3;
                    }
                    break;
            }
            return wVelocityDecLen;
        }
        #endregion
    }
}
