using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// For ProcessCPU  
    /// </summary>
    internal class CircuitBlockConverterForProcessCPU : CircuitBlockConverter
    {
        #region contructor
        /// <summary>
        /// contructor
        /// </summary>
        /// <param name="ldb">language database</param>
        /// <param name="codeGeneratorAdapter">code gener adapter object</param>
        /// <param name="stListLocalDevRange">local device range defined list</param>
        /// <param name="bUseLocalDev">flag that localdev using or not.</param>
        public CircuitBlockConverterForProcessCPU(AbstractLabelDatabase ldb, CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, List<RangeDR> stListLocalDevRange, bool bUseLocalDev)
            : base(ldb, codeGeneratorAdapter, stListLocalDevRange, bUseLocalDev)
        {
        }
        #endregion

        #region public method
        #endregion

        #region protected method
        /// <summary>
        /// convert ex-command-argument from command-IL-code(byte) to ex-command-argument(string).
        /// </summary>
        /// <param name="ucDivCode">devision code of command</param>
        /// <param name="szILCode">command IL code string from conversion to unicode</param>
        /// <returns>conversion result</returns>
        protected override string ConvertExCommand(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] convert_table;		// conversion table

            // Only extended-argument code 112 has a table for this family.
            if (ucDivCode != 112)
            {
                return base.ConvertExCommand(ucDivCode, szILCode);
            }
            convert_table = OtherDefsForProcessCPU.ExCmdCnvTable_KLS_LD;

            // The table is scanned from its last row, so when a source string appears twice, the
            // later row takes precedence.
            for (int i = convert_table.Length - 1; i >= 0; i--)
            {
                if (0 == String.Compare(szILCode, convert_table[i].szPreCnvIL))
                {
                    return convert_table[i].szAftCnvIL;

                }
            }
            // An IL string missing from the table falls back to the base mapping.
            return base.ConvertExCommand(ucDivCode, szILCode);
        }

        /// <summary>
        /// convert command argument of SM/SD
        /// </summary>
        /// <param name="ucDivCode">devision code of command</param>
        /// <param name="szILCode">command IL code string from conversion to unicode</param>
        /// <returns>conversion result</returns>
        protected override string ConvertSMSD(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] convert_table;		// conversion table
            string szDevName = "";				// name of device

            // Only SM (145) and SD (169) arguments are mapped; other codes return unchanged,
            // without calling the base.
            switch(ucDivCode)
            {
                case 145:
                    convert_table = OtherDefsForProcessCPU.SMCnvTable;
                    szDevName = @"SM\d{1,4}";
                    break;
                case 169:
                    convert_table = OtherDefsForProcessCPU.SDCnvTable;
                    szDevName = @"SD\d{1,4}";
                    break;
                default:
                    return szILCode;
            }


            //conversion I code
            Match mtch = Regex.Match(szILCode, szDevName);
            if (mtch.Success)
            {
                // The scan runs backwards here too, so later table rows override earlier
                // duplicates.
                for (int i = convert_table.Length - 1; i >= 0; i--)
                {
                    if (String.Equals(mtch.Value, convert_table[i].szPreCnvIL) == true)
                    {
                        // Every occurrence of the matched device name in the text is replaced.
                        return szILCode.Replace(mtch.Value, convert_table[i].szAftCnvIL);
                    }
                }
            }
            return base.ConvertSMSD(ucDivCode, szILCode); ;
        }
        #endregion

        #region private method
        /// <summary>
        /// ProcessCPU special command convert.
        /// </summary>
        /// <param name="szLstOneCmd">command Code List</param>
        /// <param name="szLstAddLDCmd">additional Code List</param>
        /// <param name="szCmdIL">argument for conversion result</param>
        protected override void SpConvertCmd(ref List<string> szLstOneCmd, ref List<string> szLstAddLDCmd, ref string szCmdIL)
        {
            int i;

            // The special-command table is matched by exact, case-sensitive IL name, and the first
            // matching row is applied.
            for (i = 0; i < OtherDefsForProcessCPU.SpecialCmdCnvTable_LD.Length; i++)
            {
                string szCmd_IL = OtherDefsForProcessCPU.SpecialCmdCnvTable_LD[i].szCmdIL;

                if (0 == String.Compare(szCmdIL, szCmd_IL))
                {
                    OtherDefsForProcessCPU.SpecialCmdConvertTable scct = OtherDefsForProcessCPU.SpecialCmdCnvTable_LD[i];
                    int iArgIdx;

                    for (iArgIdx=0; iArgIdx<scct.ConvertArgumentList.Count; iArgIdx++)
                    {
                        OtherDefsForProcessCPU.ConvertArgument ca = scct.ConvertArgumentList[iArgIdx];
                        // An argument index is rewritten only when that position exists; a shorter
                        // operand list leaves the missing positions alone and adds nothing.
                        if (szLstOneCmd.Count >= (ca.iCnvArgumentIndex + 1))
                        {
                            // The remove-then-insert pair overwrites the operand in place, so the
                            // list length and the other operands' positions stay the same.
                            szLstOneCmd.RemoveAt(ca.iCnvArgumentIndex);
                            szLstOneCmd.Insert(ca.iCnvArgumentIndex, ca.szAftCnvArgumentIL);
                        }
                    }
                    // When a table row matched, the base special conversion is skipped, even if no
                    // argument was rewritten.
                    return;
                }
            }
            base.SpConvertCmd(ref szLstOneCmd, ref szLstAddLDCmd, ref szCmdIL);
            return;
        }
        #endregion
    }
}
