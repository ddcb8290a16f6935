/*
 * Decodes a diagnostics jump record into a profile jump structure and display text, formats raw
 * parameter values by data type (applying a resolution factor or printing hex), and builds the
 * jump string handed to the jump action service. GetJumpInfoM2G reads a bit mask and fixed byte
 * offsets from the received list, and for a MIL entry matches the program file name against the
 * open project to find the POU name. Jump calls MakeJumpInfo, which picks either the program path
 * (MakeJumpInfoForProg) or the parameter path (MakeJumpInfoForParam). The parameter path loads
 * three conversion tables once, sorts the parameter ID into CPU, system or unit ranges, and finds
 * the matching project element. MakeJumpInfoForParamDetail then turns the table entry into an
 * "ID=...\tPI=..." string. Jump and MakeJumpInfo share the match counter and the FB call tree list
 * held in fields of this class.
 */
using System;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;

using Mileria.GXW3.Controller.Action.Managed;

using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Domain.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsModel
    {
        /// <summary>
        /// ユーザへメッセージボックスを表示し、ジャンプ情報を取得する
        /// </summary>
        /// <param name="iProperty">解析後ジャンプ情報のインデックス</param>
        /// <param name="bDataList">ジャンプ情報のデータ</param>
        /// <param name="bJump">ジャンプ対象かどうか</param>
        /// <param name="stProfileJumpInfo">ジャンプ元情報</param>
        /// <param name="szDispString">メッセージ表示の文字列</param>
        /// <returns>正常・異常</returns>
        public bool GetJumpInfoM2G(int iProperty, List<byte> bDataList, ref bool bJump, ref stProfileJumpInfo stProfileJumpInfo, ref string szDispString)
        {
            // The method always returns true; callers learn whether anything was decoded only
            // through bJump.
            bool returnValue = true;
            bJump = false;

            // Jump data is decoded only if some analysed entry has iInfo equal to iProperty and a
            // positive iDispPattern; the first such entry ends the search.
            for (int iCount = 0; iCount < m_stAnalysisJumpInfo.Count; iCount++)
            {
                if (iProperty == m_stAnalysisJumpInfo[iCount].iInfo)
                {
                    if (0 < m_stAnalysisJumpInfo[iCount].iDispPattern)
                    {
                        bJump = true;
                        break;
                    }
                }
            }
            // With no jump target, the method returns before reading bDataList, so the list and
            // stProfileJumpInfo are left untouched.
            if (!bJump)
            {
                return true;
            }

            // Index 0 of bDataList is skipped; the flag word starts at index 1.
            int iIndex = 1;

            //bDataList[1] 2バイト ビット情報
            UInt16 WordValue = 0;

            // The flag word is read high byte first (bytes 1 then 2), unlike the fields below,
            // which are read low byte first; e.g. bytes 0x00, 0x13 give 0x0013, which sets bits 0,
            // 1 and 4 (program parameter, block and MIL).
            WordValue = (UInt16)(bDataList[iIndex] << 8);
            WordValue += bDataList[iIndex + 1];

            // Each bit that is set adds one "label :value" line to szDispString, in bit order, and
            // fills the matching field of stProfileJumpInfo.
            if (1 == (WordValue & 0x0001))   //プログラム
            {
                // Program parameter is 16 bits from bytes 4 and 5, low byte first; e.g. 0x34, 0x12
                // give 0x1234 = 4660.
                stProfileJumpInfo.iProgramParam = bDataList[4];
                stProfileJumpInfo.iProgramParam += (bDataList[5] << 8);

                szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000094);		// プログラムパラメータ
                szDispString += " :" + stProfileJumpInfo.iProgramParam.ToString();
                szDispString += "\n";
            }

            // Block number is 16 bits from bytes 6 and 7, low byte first.
            if (2 == (WordValue & 0x0002))   //ブロック
            {
                stProfileJumpInfo.iBlockNo = bDataList[6];
                stProfileJumpInfo.iBlockNo += (bDataList[7] << 8);

                szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000058);		// ブロック
                szDispString += " :" + stProfileJumpInfo.iBlockNo.ToString();
                szDispString += "\n";
            }

            // The SFC step number is built as a 32-bit value, low byte first, starting at byte 8.
            if (4 == (WordValue & 0x0004))   //SfcステップNO
            {
                stProfileJumpInfo.iSfcStepNo = bDataList[8];
                stProfileJumpInfo.iSfcStepNo += (bDataList[9] << 8);
                stProfileJumpInfo.iSfcStepNo += (bDataList[10] << 16);
                stProfileJumpInfo.iSfcStepNo += (bDataList[m_iSimleCpuDialog] << 24);

                szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000059);		//SfcステップNo
                szDispString += " :" + stProfileJumpInfo.iSfcStepNo.ToString();
                szDispString += "\n";
            }

            // The SFC transition number is a 32-bit value, low byte first, whose upper three bytes
            // are 13 to 15.
            if (8 == (WordValue & 0x0008))   //Sfc遷移NO
            {
                stProfileJumpInfo.iSfcTransitionNo = bDataList[m_iSDMemContoller];
                stProfileJumpInfo.iSfcTransitionNo += (bDataList[13] << 8);
                stProfileJumpInfo.iSfcTransitionNo += (bDataList[14] << 16);
                stProfileJumpInfo.iSfcTransitionNo += (bDataList[15] << 24);

                szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000060);		//Sfc遷移
                szDispString += " :" + stProfileJumpInfo.iSfcTransitionNo.ToString();
                szDispString += "\n";

            }

            // The MIL value is 32 bits from bytes 16 to 19, low byte first; this bit also triggers
            // the POU or FB lookup below.
            if (16 == (WordValue & 0x0010))   //MIL
            {
                stProfileJumpInfo.lMilValue = bDataList[16];
                stProfileJumpInfo.lMilValue += (bDataList[17] << 8);
                stProfileJumpInfo.lMilValue += (bDataList[18] << 16);
                stProfileJumpInfo.lMilValue += (bDataList[19] << 24);

                szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000098);		// MIL
                szDispString += " :" + stProfileJumpInfo.lMilValue.ToString();
                szDispString += "\n";

                //POU番号 ＆ POUファイル名
                int iArrayCount = 0;
                // The file name starts at byte 24 as UTF-16 text; the 130-byte buffer holds 65
                // characters, and unused bytes stay zero so a NUL follows a shorter name.
                byte[] szWkCharArray = new byte[130];
                string szFileName;
                for (int iCount = 24; iCount < bDataList.Count; iCount++)
                {
                    szWkCharArray[iArrayCount] = bDataList[iCount];
                    iArrayCount++;
                }
                // Encoding.Unicode decodes UTF-16 little-endian, and the text is cut at the first
                // NUL to drop the zero padding.
                szFileName = System.Text.Encoding.Unicode.GetString(szWkCharArray);
                szFileName = szFileName.Substring(0, szFileName.IndexOf("\0"));

                //拡張子があったら加工
                if (-1 != szFileName.IndexOf("."))
                {
                    // Only the part before the first dot is kept, e.g. "MAIN.PRG" becomes "MAIN",
                    // so it can be compared with project program file element names.
                    szFileName = szFileName.Substring(0, szFileName.IndexOf("."));
                }

                // POU番号
                stProfileJumpInfo.iPOUNo = bDataList[22];
                stProfileJumpInfo.iPOUNo += (bDataList[23] << 8);

                // プロジェクトのルート要素の取得
                IRoot e_RootElem = null;
                // The POU number (bytes 22 and 23, low byte first) is stored above; when bit 5 is
                // also set, those same two bytes are read again as the FB number.
                using (EntityProvider p_Provider = new EntityProvider())
                {
                    e_RootElem = p_Provider.FindRoot("Project");

                    // FB番号
                    if (0x0020 == (WordValue & 0x0020))
                    {
                        // In the FB case no project lookup is made and no POU name is appended.
                        stProfileJumpInfo.iFBNo = bDataList[22];
                        stProfileJumpInfo.iFBNo += (bDataList[23] << 8);

                        szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000099); // FB番号
                        szDispString += " :" + stProfileJumpInfo.iPOUNo.ToString();
                    }
                    else
                    {
                        // プログラムファイル
                        IElement[] elements = e_RootElem.FindDescendants(ProjectInfo.Project.Types.ProgramFile);

                        // POU名称
                        string szPOUName = "";
                        // File names are compared in lower case using the current culture. The
                        // outer loop does not stop at a match, so if several files match, the POU
                        // name from the last file that has a matching POU is kept.
                        foreach (IElement elem in elements)
                        {
                            // プログラムファイル名
                            string szPrgFileName = elem.Name;
                            string szPrgFileNameLowercase = szPrgFileName.ToLower(GXW3CultureInfo.CurrentCulture);

                            // マッチファイル名
                            string szMatchFileName = szFileName.ToLower(GXW3CultureInfo.CurrentCulture);

                            // プログラムファイル名のマッチング
                            if (szPrgFileNameLowercase == szMatchFileName)
                            {
                                // POU
                                IElement[] pouElements = elem.FindDescendants(ProjectInfo.Project.Types.Pou);
                                // A file with no POU children adds nothing, and szPOUName stays
                                // empty.
                                int iChildNum = pouElements.Count<IElement>();

                                if (0 < iChildNum)
                                {
                                    foreach (IElement pouElem in pouElements)
                                    {
                                        IPrgPou e_PrgPou = pouElem as IPrgPou;
                                        int iPrgPouNo = e_PrgPou.PrgPouNumber;
                                        // The POU whose PrgPouNumber equals the decoded POU number
                                        // supplies the name shown in parentheses, e.g. "POU number
                                        // :3(MainPou)".
                                        if (iPrgPouNo == stProfileJumpInfo.iPOUNo)
                                        {
                                            szPOUName = "(" + e_PrgPou.Name + ")";
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // POU番号の取得
                        szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000097); // POU番号
                        // If no file or POU matched, only the number is shown.
                        szDispString += " :" + stProfileJumpInfo.iPOUNo.ToString() + szPOUName;
                    }
                    szDispString += "\n";
                }
            }

            // Bit 6 decodes the same byte 24 onward text as the MIL case but keeps the full name
            // with its extension and stores it in szFileName.
            if (64 == (WordValue & 64))   //プログラムファイル名
            {
                int iArrayCount = 0;
                byte[] szWkCharArray = new byte[130];
                string szFileName;
                for (int iCount = 24; iCount < bDataList.Count; iCount++)
                {
                    szWkCharArray[iArrayCount] = bDataList[iCount];
                    iArrayCount++;
                }
                szFileName = System.Text.Encoding.Unicode.GetString(szWkCharArray);
                szFileName = szFileName.Substring(0, szFileName.IndexOf("\0"));
                // A non-null szFileName is one of the two conditions MakeJumpInfo checks before
                // choosing a program jump.
                stProfileJumpInfo.szFileName = szFileName;

                szDispString += UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)2000096); //プログラムファイル名
                szDispString += " :" + szFileName;
                szDispString += "\0\n";
            }

            return returnValue;
        }

        /// <summary>
        /// 【概要】分解能を用いた計算を対応しているパラメータ場合、trueを取得する
        /// </summary>
        /// <param name="dataType">データ型</param>
        /// <returns>true：対応している、false：対応していない</returns>
        public bool IsSupportMinInc(string dataType)
        {
            // Returns true only for the nine listed signed, unsigned and BCD names of 8, 16 and 32
            // bits. Any other string, including the WORD, DWORD and BYTE types, returns false.
            bool bResult = true;

            // Matching is exact and case-sensitive, so "int16" is not supported.
            switch (dataType)
            {
                // データ型：INT（INTEGER 符号付16ビット2進数）
                case "INT8":
                    break;
                case "INT16":
                    break;
                case "INT32":
                    break;

                // データ型：UINT（UNSIGED INTEGER 符号なし16ビット2進数）
                case "UINT8":
                    break;
                case "UINT16":
                    break;
                case "UINT32":
                    break;

                // データ型：BCD（バイナリーコードデシマル）
                case "BCD8":
                    break;
                case "BCD16":
                    break;
                case "BCD32":
                    break;
                // 対応外のアノテーションを除外する
                default:
                    bResult = false;
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// 【概要】データ型毎に分解能の積の値を計算し、表示文字列を返す
        /// </summary>
        /// <param name="minInc">分解能の値</param>
        /// <param name="rowValue">更新前の値</param>
        /// <param name="dataType">データ型</param>
        public string MultiplyByMinInc(double minInc, ulong rowValue, string dataType, UInt16 uiHexLevel = 0)
        {
            // bFlg selects scaling by minInc, and bFlgHex selects hex output; if neither is set,
            // the raw value is printed as a decimal integer.
            bool bFlg = true;
            bool bFlgHex = false;
            string committedValue = "";
            // dPositiveOrNegative carries the sign separately, because rowValue is unsigned and
            // holds only the magnitude after two's-complement decoding.
            double dPositiveOrNegative = 1;

            // Each supported type first masks rowValue to its bit width, so higher bits from the
            // raw read are ignored.
            switch (dataType)
            {
                // データ型：INT（INTEGER 符号付16ビット2進数）
                case "INT8":
                    // For INT8, for example, 0xFE has the sign bit 0x80 set, so (0xFE ^ 0xFF) + 1
                    // = 2 and the sign becomes -1, giving a value of -2.
                    rowValue = rowValue & 0x00000000000000FF;
                    if ((0x80 & rowValue) != 0)
                    {
                        // For INT16, 0xFFFE becomes a magnitude of 2 with sign -1; 0x7FFF stays
                        // 32767 with sign +1.
                        rowValue = (rowValue ^ 0x00000000000000FF) + 1;
                        dPositiveOrNegative = -1;
                    }
                    break;
                case "INT16":
                    rowValue = rowValue & 0x000000000000FFFF;
                    if ((0x8000 & rowValue) != 0)
                    {
                        rowValue = (rowValue ^ 0x000000000000FFFF) + 1;
                        dPositiveOrNegative = -1;
                    }
                    break;
                case "INT32":
                    rowValue = rowValue & 0x00000000FFFFFFFF;
                    if ((0x80000000 & rowValue) != 0)
                    {
                        rowValue = (rowValue ^ 0x00000000FFFFFFFF) + 1;
                        dPositiveOrNegative = -1;
                    }
                    break;

                // データ型：UINT（UNSIGED INTEGER 符号なし16ビット2進数）
                case "UINT8":
                    // Unsigned types are only masked; their sign stays +1.
                    rowValue = rowValue & 0x00000000000000FF;
                    break;
                case "UINT16":
                    rowValue = rowValue & 0x000000000000FFFF;
                    break;
                case "UINT32":
                    rowValue = rowValue & 0x00000000FFFFFFFF;
                    break;

                // データ型：BCD（バイナリーコードデシマル）
                case "BCD8":
                    // BCD types are masked to their width here in the same way as unsigned types,
                    // with no sign handling.
                    rowValue = rowValue & 0x00000000000000FF;
                    break;
                case "BCD16":
                    rowValue = rowValue & 0x000000000000FFFF;
                    break;
                case "BCD32":
                    rowValue = rowValue & 0x00000000FFFFFFFF;
                    break;

                // BCD演算を行わない型
                case m_szDeviceReadType_Dword:
                case m_szDeviceReadType_Word:
                case "BYTE":
                    // These types skip scaling and go to hex output; the case labels require both
                    // type-name fields to be constants.
                    bFlg = false;
                    bFlgHex = true;
                    break;

                // 対応外のアノテーションを除外する
                default:
                    // An unrecognised type is printed unmasked as a decimal integer by the final
                    // else branch.
                    bFlg = false;
                    break;
            }

            // 分解能を用いた計算を行う場合
            if (bFlg)
            {
                // Below 1 the product keeps decimals through the "F" format, e.g. a raw value of
                // 25 with minInc 0.1 gives 2.5, shown with the decimal digits set by
                // NumberFormat.DefaultInfo.
                if (1 > minInc)
                {
                   // 小数第2位以下（小数第1位より小さい）
                    double dMinInc = (double)rowValue * minInc * dPositiveOrNegative;

                   // When the value has a negative sign, the magnitude is multiplied by -1, e.g.
                   // INT16 0xFFFE with minInc 0.5 gives -1.
                   committedValue = dMinInc.ToString("F", NumberFormat.DefaultInfo);
                }
                else if (1 < minInc)
                {
                    // 整数部（1以上）
                    committedValue = ((double)rowValue * minInc * dPositiveOrNegative).ToString("F0", NumberFormat.DefaultInfo);
                }
                else
                {
                    // 整数の場合
                    committedValue = ((double)rowValue * dPositiveOrNegative).ToString("F0", NumberFormat.DefaultInfo);
                }
            }
            else if (bFlgHex)
            {//16進数表示
                // "X" alone prints the shortest uppercase hex; a non-zero uiHexLevel pads with
                // zeros, e.g. level 4 turns 0x1A into "001A".
                string strFormat = "X";
                if (0 != uiHexLevel)
                {
                    strFormat += uiHexLevel.ToString();
                }
                committedValue = rowValue.ToString(strFormat);
            }
            else
            {
                // No scaling is applied here; for the WORD, DWORD and BYTE types this branch is
                // not reached, because they set bFlgHex.
                committedValue = ((double)rowValue * dPositiveOrNegative).ToString("F0", NumberFormat.DefaultInfo);
            }

            return committedValue;
        }

        /// <summary>
        /// 【概要】数値(10進数or16進数)判定（アノテーション）
        /// </summary>
        /// <returns>10進数 or 16進数の判定結果
        ///   true  : 16進数対象
        ///   false : 10進数対象
        /// </returns>
        private bool IsHexNumber(UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO ui, bool useDispStyle = false)
        {
            // Decimal (false) is the default whenever neither rule below selects hex.
            bool result = false;
            if (!useDispStyle)
            {
                // Without useDispStyle the decision comes from the data type alone: the DWORD and
                // WORD read types and "BYTE" are hex.
                string szDataType = ui.szDataType;
                if (szDataType == m_szDeviceReadType_Dword
                    ||
                    szDataType == m_szDeviceReadType_Word
                    ||
                    szDataType == "BYTE")
                {
                    result = true;
                }
            }
            else
            {
                // With useDispStyle only the first character of the upper-cased display style
                // counts: 'X' means hex, while 'D', any other letter or an empty style mean
                // decimal.
                string strDispStyle = ui.szDspstyle.ToUpper(GXW3CultureInfo.CurrentCulture);
                if (!string.IsNullOrEmpty(strDispStyle))
                {
                    char firstChar = strDispStyle[0];
                    switch (firstChar)
                    {
                        case 'D':
                            break;
                        case 'X':
                            result = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///【概要】ジャンプを実行する
        ///        
        ///</summary>
        /// <param name="stJumpInfo">UIで選択したジャンプ元情報</param>
        /// <returns>正常・異常</returns>
        public bool Jump(stProfileJumpInfo stJumpInfo, int iErrStatus, bool bFbCallTreeInfo, int iFbCallTreeIndex)
        {	// 操作拡張機能情報を取得する
			IHWInfoProvider e_HWInfo;
			ServiceProvider fn_ServiceProvider = new ServiceProvider();
			fn_ServiceProvider.ProvideService<IHWInfoProvider>(out e_HWInfo);
            // Only a result of 1 enables the detailed "several files matched" message below; any
            // other value falls through to the generic failure message.
            int iSupportInfo = e_HWInfo.GetSupportInfo(1, 27600);

            // ファイルマッチファイル名称数
            m_iMatchCountPtn1 = 0;

            bool returnValue = true;
            ulong ulJumpBodyId = 0;

            // ジャンプ情報の作成
            string szInfo = "";
            // ulJumpBodyId is filled in by the build step and is needed later by
            // PrepareJumpFromFbCallTreeInfo.
            szInfo = MakeJumpInfo(stJumpInfo, iErrStatus, bFbCallTreeInfo, iFbCallTreeIndex, ref ulJumpBodyId);

            // An empty string means neither the program path nor the parameter path could build a
            // target, so nothing is jumped to and false is returned.
            if (szInfo == null || string.IsNullOrEmpty(szInfo))
            {	//ジャンプ情報が作成できなかった場合
                if (1 == iSupportInfo)
                {
                    string szMatchFileName = "";
                    // A match count above 1 lists the matched names stored in
                    // m_szMatchFileNamePtn1. Above 5, a formatted note with the remaining count is
                    // added, e.g. 8 matches passes 3 to the format string.
                    if (1 < m_iMatchCountPtn1)
                    {
                        szMatchFileName = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000009);
                        szMatchFileName += m_szMatchFileNamePtn1;

                        if (5 < m_iMatchCountPtn1)
                        {
                            string szInfLater1 = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000010);
                            szMatchFileName += String.Format(szInfLater1, m_iMatchCountPtn1 - 5);
                        }
                        MessageBox.Show(szMatchFileName, UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000002), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        return false;
                    }
                }

                // The generic message is shown when the support flag is off or when at most one
                // file matched.
                MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000005), UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000002), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return false;
            }

            // The FB call tree step runs only with a valid index; its failure stops the jump
            // before the jump action is called.
            if (bFbCallTreeInfo && 0 <= iFbCallTreeIndex)
            {	//起動FB呼出し階層情報を使用する
                returnValue = PrepareJumpFromFbCallTreeInfo(iFbCallTreeIndex, ulJumpBodyId);
                if (!returnValue)
                {
                    return returnValue;
                }
            }

            // ジャンプ実行
            IJumpAction i_JumpAction;
            // If no IJumpAction service is provided, no jump happens but true is still returned.
            fn_ServiceProvider.ProvideService<IJumpAction>(out i_JumpAction);
            if (i_JumpAction != null)
            {
                i_JumpAction.Jump(szInfo);
            }

            return returnValue;
        }


        /// <summary>
        ///【概要】ジャンプする情報を作成する
        ///        
        ///</summary>
        /// <param name="stJumpInfo">UIで選択したジャンプ元情報</param>
        /// <returns>正常・異常</returns>
        public string MakeJumpInfo(stProfileJumpInfo stJumpInfo, int iErrStatus, bool bFbCallTreeInfo, int iFbCallTreeIndex, ref ulong ulJumpBodyId)
        {
            // An empty result tells Jump that no target could be built.
            string szInfo = "";

            // A program jump needs a non-negative step number and a file name. A program target
            // takes priority over a parameter target when both are present.
            if ((0 <= stJumpInfo.iStepNo) && (null != stJumpInfo.szFileName))
            {	//ステップNo.とファイル名が必要
                if (!bFbCallTreeInfo)
                {	//使わない（今まで通り）
                    szInfo = MakeJumpInfoForProg(stJumpInfo, iErrStatus, ref ulJumpBodyId);
                }
                else
                {	//起動FB呼出し階層情報を使用する
                    // A negative FB call tree index falls back to the selected position, so the
                    // call tree flag alone never blocks a program jump.
                    if (0 > iFbCallTreeIndex)
                    {	//階層情報のインデックスが無効な場合
                        szInfo = MakeJumpInfoForProg(stJumpInfo, iErrStatus, ref ulJumpBodyId);
                    }
                    else
                    {	//起動FB呼出し階層情報を使用する
                        // With a valid index, the stored program position of that call tree entry
                        // replaces the selected jump information.
                        UnitdiagnosticsModel.stProfileJumpInfo stProgramPosInfo = m_stFbCallTreeInfoList[iFbCallTreeIndex].stProgramPosInfo;
                        szInfo = MakeJumpInfoForProg(stProgramPosInfo, iErrStatus, ref ulJumpBodyId);
                    }
                }
            }
            else if ((0 <= stJumpInfo.iParamID) && (0 < stJumpInfo.iParamTargetNoCount))
            {	//パラメータID/パラメータターゲット番号が必要
                // A parameter jump needs a non-negative parameter ID and at least one target
                // number; if neither condition holds, the result stays empty.
                szInfo = MakeJumpInfoForParam(stJumpInfo, iErrStatus);
            }

            return szInfo;
        }

        /// <summary>
        ///【概要】パラメータジャンプする情報を作成する
        ///        
        ///</summary>
        /// <param name="stJumpInfo">UIで選択したジャンプ元情報</param>
        /// <param name="iErrStatus">エラーステータス</param>
        /// <returns>正常・異常</returns>
        private string MakeJumpInfoForParam(stProfileJumpInfo stJumpInfo, int iErrStatus)
        {
            // Every failed lookup returns this empty string, which Jump reports as "cannot jump".
            string szInfo = "";

            // プロジェクトのルート要素の取得
            IRoot e_RootElem = null;
            // The project root is taken from the entity provider; without an open project there is
            // no root and nothing is built.
            using (EntityProvider p_Provider = new EntityProvider())
            {
                e_RootElem = p_Provider.FindRoot("Project");
            }
            if (e_RootElem == null)
            {
                return szInfo;
            }

            // パラメータジャンプ変換リスト
            if ((m_stCPUParamJumpConvList.Count() == 0) ||
                (m_stSystemParamJumpConvList.Count() == 0) ||
                (m_stUnitParamJumpConvList.Count() == 0))
            {
                // The three conversion tables are loaded together whenever any one of them is
                // empty, so later calls reuse the lists cached in fields; a failed load leaves the
                // result empty.
                IParameterData i_ParameterData;
                ServiceProvider fn_ServiceProvider = new ServiceProvider();
                fn_ServiceProvider.ProvideService<IParameterData>(out i_ParameterData);
                if(!i_ParameterData.GetParameterJumpTbl(out m_stCPUParamJumpConvList, out m_stSystemParamJumpConvList, out m_stUnitParamJumpConvList))
                {
                    return szInfo;
                }
            }

            //パラメータID範囲判定
            if (((12288 <= stJumpInfo.iParamID) && (16128 >= stJumpInfo.iParamID)) ||
                ((20480 <= stJumpInfo.iParamID) && (20735 >= stJumpInfo.iParamID)) ||
                ((23040 <= stJumpInfo.iParamID) && (24320 >= stJumpInfo.iParamID)) ||
                ((27648 <= stJumpInfo.iParamID) && (27903 >= stJumpInfo.iParamID)) ||
                ((27904 <= stJumpInfo.iParamID) && (28159 >= stJumpInfo.iParamID)))
            {
                // パラメータ所有CPU情報からCPU情報を取得
                IElement[] cpuElemList = e_RootElem.FindDescendants(ProjectInfo.Project.Types.ParameterOwnCpuInfo);
                // Parameter IDs in the five listed ranges (12288–16128, 20480–20735, 23040–24320,
                // 27648–27903 and 27904–28159) are CPU parameters; 256–2304 are system parameters,
                // and 28672–32512 and 40960–44800 are unit parameters. IDs outside all of these
                // give an empty result.
                if (cpuElemList == null)
                {
                    return szInfo;
                }
                if (cpuElemList.Count() == 0)
                {
                    return szInfo;
                }

                // The first owning CPU folder and its first CPU info child supply the target ID
                // and the child element ID used in the jump string.
                IElement[] cpuChildElemList = cpuElemList[0].FindChildren(ProjectInfo.Project.Types.ParameterCpuInfo);
                if (cpuChildElemList == null)
                {
                    return szInfo;
                }
                if (cpuChildElemList.Count() == 0)
                {
                    return szInfo;
                }

                // Only the first target number in iParamTargetNoList is used.
                szInfo = MakeJumpInfoForParamDetail(m_stCPUParamJumpConvList, cpuElemList[0].ElemId, cpuChildElemList[0].ElemId, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo);
                // The error-type suffix is added only when the detail string is not empty, so a
                // failed lookup still yields an empty result.
                string nextInfo = GetJumpInfoErrorType(iErrStatus);
                if (!string.IsNullOrEmpty(szInfo))
                {
                    szInfo += nextInfo;
                }
            }
            else if ((256 <= stJumpInfo.iParamID) && (2304 >= stJumpInfo.iParamID))
            {	//システム
                // システムパラメータフォルダを取得
                IElement[] sysElemList = e_RootElem.FindDescendants(ProjectInfo.Project.Types.ParameterSystemFolder);
                // System parameters use the first system parameter folder and its first CPU info
                // child, in the same way as the CPU case but with the system table.
                if (sysElemList == null)
                {
                    return szInfo;
                }
                if (sysElemList.Count() == 0)
                {
                    return szInfo;
                }
                IElement[] sysChildElemList = sysElemList[0].FindChildren(ProjectInfo.Project.Types.ParameterCpuInfo);
                if (sysChildElemList == null)
                {
                    return szInfo;
                }
                if (sysChildElemList.Count() == 0)
                {
                    return szInfo;
                }

                szInfo = MakeJumpInfoForParamDetail(m_stSystemParamJumpConvList, sysElemList[0].ElemId, sysChildElemList[0].ElemId, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo);
                string nextInfo = GetJumpInfoErrorType(iErrStatus); // エラーイベント表示判定用
                if (!string.IsNullOrEmpty(szInfo))
                {
                    szInfo += nextInfo;
                }
            }
            else if (((28672 <= stJumpInfo.iParamID) && (32512 >= stJumpInfo.iParamID)) ||
                     ((40960 <= stJumpInfo.iParamID) && (44800 >= stJumpInfo.iParamID)))
            {	//ユニット
                // These four I/O numbers select the Ethernet port parameter folder, which is
                // passed with a child ID of 0.
                if ((15872 == stJumpInfo.iIO) ||
                    (15888 == stJumpInfo.iIO) ||
                    (15904 == stJumpInfo.iIO) ||
                    (15920 == stJumpInfo.iIO))
                {
                    // Ethernetポートユニットのフォルダを取得
                    IElement[] ethernetElemList = e_RootElem.FindDescendants(ProjectInfo.Project.Types.ParameterEthernetPort);
                    if (ethernetElemList == null)
                    {
                        return szInfo;
                    }
                    if (ethernetElemList.Count() == 0)
                    {
                        return szInfo;
                    }
                    szInfo = MakeJumpInfoForParamDetail(m_stUnitParamJumpConvList, ethernetElemList[0].ElemId, 0, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo);
                    string nextInfo = GetJumpInfoErrorType(iErrStatus);
                    if (!string.IsNullOrEmpty(szInfo))
                    {
                        szInfo += nextInfo;
                    }
                }
                else
                {
                    // すべてのネットワークユニットのフォルダを取得
                    IElement[] ElemList = e_RootElem.FindDescendants(ProjectInfo.Project.Types.ParameterNetworkFolder);
                    // For other unit I/O numbers, four kinds of network folders are searched; any
                    // null folder list ends the lookup, while empty lists are allowed.
                    if (ElemList == null)
                    {
                        return szInfo;
                    }

                    IElement[] SimpleMotionUnitMELSECNetH = e_RootElem.FindDescendants(ProjectInfo.Project.Types.SimpleMotionUnitModuleFolder);
                    if (SimpleMotionUnitMELSECNetH == null)
                    {
                        return szInfo;
                    }

                    IElement[] MotionUnitMELSECNetH = e_RootElem.FindDescendants(ProjectInfo.Project.Types.MotionUnitModuleFolder);
                    if (MotionUnitMELSECNetH == null)
                    {
                        return szInfo;
                    }

                    IElement[] PcUnitMELSECNet = e_RootElem.FindDescendants(ProjectInfo.Project.Types.PcUnitParameterNetworkFolder);
                    if (PcUnitMELSECNet == null)
                    {
                        return szInfo;
                    }

                    // The four lists are joined in order (network, simple motion, motion, PC unit)
                    // into one array for a single search.
                    IElement[] AllNetworkElemList = new IElement[ElemList.Length + SimpleMotionUnitMELSECNetH.Length + MotionUnitMELSECNetH.Length + PcUnitMELSECNet.Length];
                    ElemList.CopyTo(AllNetworkElemList, 0);
                    SimpleMotionUnitMELSECNetH.CopyTo(AllNetworkElemList, ElemList.Length);
                    MotionUnitMELSECNetH.CopyTo(AllNetworkElemList, ElemList.Length + SimpleMotionUnitMELSECNetH.Length);
                    PcUnitMELSECNet.CopyTo(AllNetworkElemList, ElemList.Length + SimpleMotionUnitMELSECNetH.Length + MotionUnitMELSECNetH.Length);

                    if (AllNetworkElemList.Count() == 0)
                    {
                        return szInfo;
                    }

                    // ユニットを探す
                    // 指定された IO 番号に合致し、ポート番号が指定と一致するか 0 の子要素が見つかったらループを抜ける
                    IParameterMELSECNETUnitInfo unitInfo = null;
                    // Port 1 is assumed unless the first target number is at least m_iDNaviSubNum;
                    // then port 2 is used and that offset is removed from the target number before
                    // the table lookup.
                    byte bPortNo = 1;
                    foreach (IElement elm in AllNetworkElemList)
                    {
                        // A null child list ends the whole lookup, but an empty one just moves on
                        // to the next folder.
                        IElement[] childElements = elm.FindChildren(ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
                        if (childElements == null)
                        {
                            return szInfo;
                        }

                        foreach (IElement child in childElements)
                        {
                            if (child is ProjectInfo.Project.IParameterMELSECNETUnitInfo)
                            {
                                IParameterMELSECNETUnitInfo ieif = (ProjectInfo.Project.IParameterMELSECNETUnitInfo)child;
                                // Without a target number list no unit in this folder can match,
                                // so the folder is skipped.
                                if (stJumpInfo.iParamTargetNoList == null)
                                {
                                    break;
                                }

                                if (m_iDNaviSubNum <= stJumpInfo.iParamTargetNoList[0])
                                {
                                    bPortNo = 2;
                                }

                                byte port = ieif.GetPortNo();
                                uint ioNo = ieif.GetIONo();

                                // A unit matches when its I/O number equals iIO and its port is
                                // the chosen port or 0. The outer loop keeps scanning, so the last
                                // match across folders is used.
                                if (stJumpInfo.iIO == (long)ioNo)
                                {
                                    if (port == bPortNo || port == 0)
                                    {
                                        unitInfo = (IParameterMELSECNETUnitInfo)child;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // ユニットが見つかった場合
                    if (unitInfo != null)
                    {
                        unitInfo.GetIntParamTreeID();
                        // For a port 2 match the target number is rebased, e.g. m_iDNaviSubNum + 3
                        // becomes 3, before being looked up in the unit table.
                        if (bPortNo == 2)
                        {
                            stJumpInfo.iParamTargetNoList[0] -= m_iDNaviSubNum;
                        }

                        // The unit element is also passed to the detail builder, so it can check
                        // that the target node holds parameter data.
                        szInfo = MakeJumpInfoForParamDetail(m_stUnitParamJumpConvList, unitInfo.ElemId, 0, stJumpInfo.iParamID, stJumpInfo.iParamTargetNoList[0], stJumpInfo, unitInfo);
                        string nextInfo = GetJumpInfoErrorType(iErrStatus);
                        if (!string.IsNullOrEmpty(szInfo))
                        {
                            szInfo += nextInfo;
                        }
                    }
                }
            }
            return szInfo;
        }

        /// <summary>
        /// パラメータ編集画面表示に必要な情報を作成する
        ///        
        ///</summary>
        /// <param name="iParamID">パラメータID</param>
        /// <param name="iParamTargetNo">パラメータターゲット番号</param>
        private string MakeJumpInfoForParamDetail(List<ST_PARAM_JUMP_CONV> JumpConvList, ulong ulTargetID, ulong ulChildId, int iParamID, int iParamTargetNo, stProfileJumpInfo stJumpInfo, IElement elem = null)
        {
            // The result stays empty unless a table entry matches and, for a unit element, its
            // node is judged valid.
            string szInfo = "";
            int iSubInfo = 0;
            int iSubInfo2 = 0;
            uint uiNodeID = 0;
            bool unitNodeExsist = false;
            uint iParamAdd = 0;

            // パラメータジャンプ変換リストよりターゲットNo・ブロックNo 一致する項目のsub_info・sub_info2・NodeIDを取得する
            foreach (ST_PARAM_JUMP_CONV info in JumpConvList)
            {
                // Only the first entry whose block number equals the parameter ID and whose target
                // number equals the target number is used; every path below leaves the loop after
                // that entry.
                if (info.iBlockNo == iParamID && info.iTargetNo == iParamTargetNo)
                {
                    uiNodeID = info.uiNodeID;
                    // Sub info is resolved only when either sub-info index is positive; the call
                    // may also replace uiNodeID.
                    if (0 < info.iSubInfoIndex || 0 < info.iSubInfo2Index)
                    {
                        MakeJumpInfoParamSubInfo(info.iSubInfoIndex, info.iSubInfo2Index, stJumpInfo, ref iSubInfo, ref iSubInfo2, ref uiNodeID);
                    }

                    // パラメータ情報を持つユニットの場合のみ追加処理
                    //    パラメータ取得結果が0、パラメータなし、または対象ブロックの場合は有効
                    //    局種別のノードの場合は局種別・自局設定の取得結果で判定する
                    //    上記以外は無効
                    if (elem != null)
                    {
                        // Node validation runs only for an element that implements IParameterInfo;
                        // otherwise the entry is accepted at once.
                        IParameterInfo ieif = null;
                        if (elem is ProjectInfo.Project.IParameterInfo)
                        {
                            ieif = (ProjectInfo.Project.IParameterInfo)elem;
                            IGCParam_IntermediateParam iParam = null;
                            // The first read passes no parameter object. A result of 0 or 12, or
                            // block 29952, marks the node as valid.
                            iParamAdd = ieif.GetParameterData(uiNodeID, iParam);
                            if (iParamAdd == 0 || 12 == iParamAdd || 29952 == info.iBlockNo)
                            {
                                unitNodeExsist = true;
                                break;
                            }

                            // Any other result is treated as invalid, unless the node is the
                            // station-kind node, which gets two further checks.
                            if (NID.MNET_StationKind != uiNodeID)
                            {
                                break;
                            }

                            // The station-kind node is valid if a read into an unsigned-integer
                            // parameter succeeds (result 0).
                            CGCParam_IntermediateParam_UInteger iIMParameter = new CGCParam_IntermediateParam_UInteger();
                            iParamAdd = ieif.GetParameterData(uiNodeID, iIMParameter);
                            if (iParamAdd == 0)
                            {
                                unitNodeExsist = true;
                                break;
                            }

                            // Otherwise the own-node setting is read instead; uiNodeID keeps that
                            // node, so a valid result reports it as the NodeID in the jump string.
                            uiNodeID = NID.ENET_OwnNode_Setting;
                            iParamAdd = ieif.GetParameterData(uiNodeID, iIMParameter);
                            if (iParamAdd != 0)
                            {
                                break;
                            }

                            unitNodeExsist = true;
                            break;
                        }
                    }
                    // Reached only when there is no element or it is not an IParameterInfo, so any
                    // matching table entry is accepted.
                    unitNodeExsist = true;
                    break;
                }
            }
            if (unitNodeExsist)
            {
                // Example output for target 100, child 0, node 5 and no sub info:
                // "ID=100\tPI=ChildElementID=0,NodeID=5,SubInfo=0,SubInfo2=0".
                szInfo = String.Format("ID={0}\tPI=ChildElementID={1},NodeID={2},SubInfo={3},SubInfo2={4}", ulTargetID, ulChildId, uiNodeID, iSubInfo, iSubInfo2);
            }

            return szInfo;
        }
    }
}
