using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// This holds the shared constants and profile-name helpers for the intelligent module
    /// parameter screens.
    /// </summary>
    public class IntelliCommonDefine
    {
        /// <summary>
        /// ProfileのフォルダパスとIO Setting用のプロファイル名
        /// </summary>
        public const string ProfileStaticDataFolder = "\\Recipe\\ProfileData\\StaticData";

        public const string ProfileForIoSettingOnSync = "IOSettingOnSync"; 
        public const string ProfileForIoSettingOnNoSync = "IOSettingOnNoSync";

        public const uint UIAttributeSafetyBitValue = 1u;

        /// <summary>
        /// Set the Name of Profiles for IO Setting by Languages
        /// Execution with Synchronization
        /// </summary>
        /// <param name="cultureName">Name of the Language</param>
        /// <returns>Name of the Profile</returns>
        public static string GetProfileNameForIoSettingOnSync(string cultureName)
        {
            return GetProfileNameForIoSetting(cultureName, ProfileForIoSettingOnSync);
        }

        /// <summary>
        /// Set the Name of Profiles for IO Setting by Languages
        /// Execution without Synchronization
        /// </summary>
        /// <param name="cultureName">Name of the Language</param>
        /// <returns>Name of the Profile</returns>
        public static string GetProfileNameForIoSettingOnNoSync(string cultureName)
        {
            return GetProfileNameForIoSetting(cultureName, ProfileForIoSettingOnNoSync);
        }


        /// <summary>
        /// Set the Name of Profiles for IO Setting by Languages
        /// </summary>
        /// <param name="cultureName">Name of the Language</param>
        /// <param name="fileName">file name</param>
        /// <returns>Name of the Profile</returns>
        private static string GetProfileNameForIoSetting(string cultureName, string fileName)
        {
            // This joins the folder, the culture subfolder and the culture-suffixed file. For
            // example, "en-US" with "IOSettingOnSync" gives
            // "\Recipe\ProfileData\StaticData\en-US\IOSettingOnSync_en-US.xml".
            return IntelliCommonDefine.ProfileStaticDataFolder + "\\" + cultureName + "\\" + fileName + "_" + cultureName + ".xml";
        }

        // PCU-T add start 2014/5/8
        /// <summary>
        /// プロファイルに定義されている「dataType」に16進数が設定されているかを返す
        /// </summary>
        /// <param name="szdataType"> dataTypeの指定</param>
        /// <returns>True :16進数が指定”    False:指定なし</returns>
        public static bool CheckHexParam(string szdataType)
        {
            bool bHexParam = false;

            // This is an ordinal prefix match, so "WORD[3]" or "DWORD_X" also count as hex, but
            // "word" does not. A null argument throws.
            string[] ExstandParamList = new string[] { "BYTE", "WORD", "DWORD", "BIT_STRING" };

            foreach (var stExstandParam in ExstandParamList)
            {
                if (szdataType.StartsWith((stExstandParam), global::System.StringComparison.Ordinal))
                {
                    bHexParam = true;
                    break;
                }
            }

            return bHexParam;
        }
        // PCU-T add end 2014/5/8
    }

    /// <summary>
    /// Connected Parts 
    /// </summary>
    public struct ST_UPDATE_EFFECT_ITEM_INFO
    {
      
        /// <summary>
        /// The affect fields name the source item and channel. The effect fields name the item it
        /// changes.
        /// </summary>
        public string affectPartLabel;     
        public string affectLabelName;
        public int affectTargetChannel;     
        public string affectParameterData;

        public string effectPartLabel;
        public string effectLabelName;
        /// <summary>
        /// Connected Parts 
        /// </summary>
        public void Set(string argAffectPartLabel, string argAffectLabelName, int argAffectTargetChannel, string argAffectParameterData,
                        string argEffectPartLabel, string argEffectLabelName)
        {
            affectPartLabel = argAffectPartLabel;
            affectLabelName = argAffectLabelName;
            affectTargetChannel = argAffectTargetChannel;
            affectParameterData = argAffectParameterData;

            effectLabelName = argEffectLabelName;
            effectPartLabel = argEffectPartLabel;
        }
    }
    /// <summary>
    /// Combobox System
    /// </summary>
    public struct ST_COMBOBOX
    {
        /// <summary>
        /// Combobox Item
        /// </summary>
        public string strComboBox;
        /// <summary>
        ///Set Value
        /// </summary>
        public string strValue;

        /// <summary>
        /// Combobox Guidance
        /// </summary>
        public string strGuidance;


        /// <summary>
        /// Set the data of combobox
        /// </summary>
        public void Set(string strCombo, string strVal, string szGuidance = "")
        {
            strComboBox = strCombo;
            strValue = strVal;
            strGuidance = szGuidance;
        }
    }

    /// <summary>
    /// Combobox Refresh Control
    /// </summary>
    public struct ST_REFRESH_MODE_CONTROL_INFO
    {
        public int iComboSelectIndex;
        public int iRefreshType;

        public ST_REFRESH_MODE_CONTROL_INFO(
            int iComboSelectIndex,
            ushort wRefreshType)
        {
            this.iComboSelectIndex = iComboSelectIndex;
            // A ushort widens to int without loss.
            this.iRefreshType = wRefreshType;
        }

    }

    /// <summary>
    /// Scroll Control
    /// </summary>
    public struct ST_SCROOLL_CONTROL_INFO
    {
        /// <summary>
        /// ScrollPosition
        /// </summary>
        public System.Drawing.Point point;

        /// <summary>
        /// ScrollRange
        /// </summary>
        public C1.Win.C1FlexGrid.CellRange cellRange;

        /// <summary>
        /// PcLink Update
        /// </summary>
        public bool moved;

        /// <summary>
        /// ScrollPosition Set
        /// </summary>
        public void SetScroollPosition(C1FlexGrid ParameterGrid)
        {
            point = ParameterGrid.ScrollPosition;
            cellRange = ParameterGrid.Selection;
            moved = false;
         }
        /// <summary>
        /// ScrollPosition Set on PcIink 
        /// </summary>
        public void MoveScroollPosition(C1FlexGrid ParameterGrid)
        {
            // The saved position is applied only once per save. A later SetScroollPosition resets
            // the flag.
            if (false == moved)
            {
                //位置OOBを登aしてます 位置を更新
                ParameterGrid.ScrollPosition = point;
                ParameterGrid.Select(cellRange);
                moved = true;
            }
        }
    }
    
    /// <summary>
    /// Range Info
    /// </summary>
    [DebuggerDisplay("uMaxRange = {uMaxRange}, uMinRange = {uMinRange}")]
    public struct ST_RANGE
    {
        /// <summary>
        /// The type field is stored here, but IsRange does not read it.
        /// </summary>
        public enum CheckType : uint
        {
            NA = 0,            //  Undefine Reage
            MaxAndMin = 1,     //  Max>=Value >= Min
        }

        public UVALUE uMaxRange;
        public UVALUE uMinRange;
        public CheckType type;

        /// <summary>
        /// Range constructor
        /// </summary>
        /// <param name="minValue">Minimum Values</param>
        /// <param name="maxValue">Maximum Values</param>
        /// <param name="rangeType">Range Type</param>
        public ST_RANGE(string minValue, string maxValue, CheckType rangeType)
        {
            uMinRange = new UVALUE(minValue);
            uMaxRange = new UVALUE(maxValue);
            type = rangeType;
        }

        /// <summary>
        /// Set the Type of the Range
        /// </summary>
        /// <param name="rangeType">Range Type</param>
        public void SetRangeType(CheckType rangeType)
        {
             type=rangeType;
        }

        /// <summary>
        /// 指定したValueが入力Range外にあるかどうかを判断する Check the range
        /// </summary>
        /// <param name="value"> Value which is in the range</param>
        /// <returns>true; in the range;false; Not in the range </returns>
        public bool IsRange(UVALUE value)
        {
            bool bResult=false;

            // Both bounds are inclusive: with min 0 and max 100, the values 0 and 100 are in
            // range.
            if (uMinRange.Get() <= value.Get()
                && uMaxRange.Get() >= value.Get())
            {
                bResult = true;
            }

            return bResult;

        }

        /// <summary>
        /// Range Format
        /// </summary>
        /// <returns>Format</returns>
        override public string ToString()
        {
            return "ST_RANGE{" +
                    "Min=" + uMinRange.ToString() +
                    ",Max=" + uMaxRange.ToString() +
                    "}";
        }


    }

    /// <summary>
    ///  Part Detail
    /// </summary>
    public struct ST_PART_DETAIL_INFO
    {
        //　Method Type 
        private uint dwCommIfPartType;

        /// ＢＦＭカテゴリのVALUE 一D茨勘 ：[0]:キることがあるか/[1]:ブロック＝仆Be目/[2]:パート＝仆ALL
        private List<string> szMethodTypeValueList;

        /// <summary>
        /// The value list uses index 0 for the method name. GetMethodTypeName reads only that
        /// entry, and IsSynchroRefresh reads only from index 1 on.
        /// </summary>
        public ST_PART_DETAIL_INFO(uint newIf, List<string> newList)
        {
            dwCommIfPartType = newIf;
            szMethodTypeValueList = newList;
        }

        // set Method Type 
        public void SetCommIfPartType(uint dwNewCommIfPartType)
        {
            dwCommIfPartType = dwNewCommIfPartType;
        }
        //get Method Type
        public uint GetCommIfPartType()
        {
            return dwCommIfPartType;
        }
        // get
        public List<string> GetMethodTypeValueList()
        {
            return szMethodTypeValueList;
        }

        //　set
        public void SetMethodTypeValueList(List<string> newList)
        {
            szMethodTypeValueList = newList;
        }
    }

    /// <summary>
    ///  Part Details Check
    /// </summary>
    public struct ST_PART_DETAIL
    {
        /// <summary>
        /// Part Name
        /// </summary>
        private Dictionary<string, ST_PART_DETAIL_INFO> methodTypeInfoDic;

        /// <summary>
        /// Part Type ID
        /// </summary>
        private Dictionary<string, uint> commIfPartTypeDic;                       

        public ST_PART_DETAIL(
                Dictionary<string, ST_PART_DETAIL_INFO> stInit,
                Dictionary<string, uint> newInit
        )
        {
            methodTypeInfoDic = stInit;
            commIfPartTypeDic = newInit;
        }

        // Method Type 
        public uint GetPartTypeId(string szPartAndLabelName)
        {
            uint partTypeId;

            // An unknown key gives 0, so 0 cannot tell apart a missing key from a stored ID of 0.
            if (commIfPartTypeDic.TryGetValue(szPartAndLabelName, out partTypeId))
            {
                return partTypeId;
            }

            return 0;
        }
        //　Method Type 
        public void SetPartTypeId(string szPartAndLabelName, uint newPartTypeId)
        {
            uint partTypeId;

            // This adds the key if it is missing and overwrites it otherwise. A struct created
            // with default values has a null dictionary, so this call would throw.
            if (!commIfPartTypeDic.TryGetValue(szPartAndLabelName, out partTypeId))
            {
                commIfPartTypeDic.Add(szPartAndLabelName, newPartTypeId);
            }
            else
            {
                commIfPartTypeDic[szPartAndLabelName] = newPartTypeId;
            }
        }

        //　set
        public void SetMethodTypeValueList(string szPartName, List<string> methodTypeInfo)
        {
            ST_PART_DETAIL_INFO stPartDetailInfo;

            if (!methodTypeInfoDic.TryGetValue(szPartName, out stPartDetailInfo))
            {
                // A new entry starts with part type 0.
                stPartDetailInfo = new ST_PART_DETAIL_INFO(0, methodTypeInfo);
                methodTypeInfoDic.Add(szPartName, stPartDetailInfo);
            }
            else
            {
                // The info is a struct. It is changed as a copy, so it must be written back to the
                // dictionary or the change is lost.
                stPartDetailInfo.SetMethodTypeValueList(methodTypeInfo);
                methodTypeInfoDic[szPartName] = stPartDetailInfo;
            }
        }

        /// <summary>
        ///  Get Method
        /// </summary>
        /// <param name="szPartName"></param>
        /// <returns></returns>
        public string GetMethodTypeName(string szPartName)
        {
            ST_PART_DETAIL_INFO stPartDetailInfo;

            if (methodTypeInfoDic.TryGetValue(szPartName, out stPartDetailInfo))
            {
                // This returns an empty string when the part is unknown or its list is empty.
                if (0 < stPartDetailInfo.GetMethodTypeValueList().Count())
                {
                    return stPartDetailInfo.GetMethodTypeValueList()[0];
                }
            }

            return "";
        }

        /// <summary>
        ///  Check the relationship partName
        /// </summary>
        /// <param name="szPartName"></param>
        /// <returns></returns>
        public bool IsSynchroRefresh(string szPartName)
        {
            ST_PART_DETAIL_INFO stPartDetailInfo;

            if (methodTypeInfoDic.TryGetValue(szPartName, out stPartDetailInfo))
            {
                // Index 0 holds the method name and is skipped. Any later entry equal to the
                // sync-refresh value makes this return true.
                for (ushort i = 1; i < stPartDetailInfo.GetMethodTypeValueList().Count(); i++)
                {
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IntelliUnitModuleDef.ProfileTableInfo.MethodTypeValueForSynchroRefresh()
                            == stPartDetailInfo.GetMethodTypeValueList()[i])
                    {
                        return true;
                    }
                }
            }

            return false;
        }

    }

    public struct ST_PROJECT_DATA_SELECT_KEY
    {
        public string partName;             //  Select Part name
        public string labelName;            //  Select Label name
        /// <summary>
        /// X and Y are the positions within the profile table data.
        /// </summary>
        public ushort dataArrayIndexX;      //  ProfileTable以下@ L WInfo之の位置（X）
        public ushort dataArrayIndexY;      //  ProfileTable以下@ L WInfo之の位置（Y）

        //Construction
        public ST_PROJECT_DATA_SELECT_KEY(string strPartName, string strLabelName, ushort indexX, ushort indexY)
        {
            partName = strPartName;
            labelName = strLabelName;
            dataArrayIndexX = indexX;
            dataArrayIndexY = indexY;
       }

    }

}
