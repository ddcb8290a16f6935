/*
 * Gives the Process CPU its own lookup step ahead of the base class's SM/SD conversion. For
 * classification code 0x91 or 0xA9, the first SM or SD device found in the instruction text is
 * compared against OtherDefsForProcessCPU's table. A listed device is replaced with the table's
 * converted name, and the result is returned directly. An unlisted or missing device falls through
 * to the base conversion. Other codes leave the text untouched.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// ダイアグラム変換を行うクラス（CPU=Process専用）
    /// </summary>
    class DiagramXmlConverterForProcessCPU : DiagramXmlConverter
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ldb">ラベルデータベース</param>
        /// <param name="codeGeneratorAdapter">CodeGeneratorアダプタ</param>
        /// <param name="stListLocalDevRange">ローカルデバイスのデバイス範囲リスト</param>
        /// <param name="bUseLocalDev">ローカルデバイスを使用しているかどうか</param>
        /// <param name="bodyElementId">プログラムボディーのElementID</param>
        public DiagramXmlConverterForProcessCPU(AbstractLabelDatabase ldb, CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, List<RangeDR> stListLocalDevRange, bool bUseLocalDev, ulong bodyElementId)
            : base(ldb, codeGeneratorAdapter, stListLocalDevRange, bUseLocalDev, bodyElementId)
        {
        }
        #endregion

        #region メンバ関数
        /// <summary>
        /// SM,SD変換の前変換
        /// </summary>
        /// <param name="ucDivCode">分類コード</param>
        /// <param name="szILCode">変換する命令文字列</param>
        /// <returns>変換後の命令文字列</returns>
        protected override string ConvertSMSD(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] pConvTable;
            string strRegex = "";
            // Codes other than 0x91 and 0xA9 exit here with the text unchanged, so the base
            // ConvertSMSD is never reached for them.
            switch (ucDivCode)
            {
                // 特殊リレー
                case (byte)0x91:
                    pConvTable = OtherDefsForProcessCPU.SMCnvTable;
                    strRegex = @"SM\d{1,4}";
                    break;
                // 特殊レジスタ
                case (byte)0xA9:
                    pConvTable = OtherDefsForProcessCPU.SDCnvTable;
                    strRegex = @"SD\d{1,4}";
                    break;
                default:
                    return szILCode;
            }

            // 変換部分の有無
            Match ipMatch = Regex.Match(szILCode, strRegex);
            // Regex.Match yields only the leftmost device, e.g. "SD1500" in "MOV SD1500 D0"; any
            // later SM or SD devices in the same text are not looked up here.
            if (ipMatch.Success)
            {
                // 特殊リレー/特殊データレジスタの前変換
                for (int i = pConvTable.Length - 1; i >= 0; i--)
                {
                    // Walking the table backwards means a later entry overrides an earlier one
                    // with the same name; names must match exactly, case included.
                    if (String.Equals(ipMatch.Value, pConvTable[i].szPreCnvIL))
                    {
                        // String.Replace swaps every occurrence of the matched device name and
                        // returns immediately, bypassing the base conversion.
                        return szILCode.Replace(ipMatch.Value, pConvTable[i].szAftCnvIL);
                    }
                }
            }
            // No match, or a device absent from the table, hands the text to the base
            // implementation unchanged.
            return base.ConvertSMSD(ucDivCode, szILCode);
        }
        #endregion
    }
}
