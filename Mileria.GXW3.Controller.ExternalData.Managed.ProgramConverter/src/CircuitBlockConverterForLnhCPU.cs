using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;


namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// For LNHCPU
    /// CircuitBlock conversion class for Unicode
    /// </summary>
    internal class CircuitBlockConverterForLnhCPU : CircuitBlockConverter
    {
        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ldb">language database</param>
        /// <param name="codeGeneratorAdapter">code gener adapter object</param>
        /// <param name="stListLocalDevRange">local device range defined list</param>
        /// <param name="bUseLocalDev">flag that localdev using or not.</param>
        public CircuitBlockConverterForLnhCPU(AbstractLabelDatabase ldb, CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, List<RangeDR> stListLocalDevRange, bool bUseLocalDev)
            : base(ldb, codeGeneratorAdapter, stListLocalDevRange, bUseLocalDev)
        {
        }
        #endregion

        #region public method
        #endregion

        #region protected method
        /// <summary>
        /// convert from command-IL-code(byte) to command-IL-code(string).
        /// </summary>
        /// <param name="ucDivCode">devision code of command</param>
        /// <param name="szILCode">command IL code string from conversion to unicode</param>
        /// <returns>conversion result</returns>
        protected override string ConvertCommand(byte ucDivCode, string szILCode)
        {
            // Each division code selects its own table; a code with no table here is handled by
            // the base converter.
            OtherDefs.ConvertTable[] convert_table;			//conversion table 

            switch (ucDivCode)
            {
                // Division code 50 returns the IL text unchanged, skipping both this family's
                // tables and the base mapping.
                case 50:
                    return szILCode;
                case 77:
                    convert_table = OtherDefsForLnhCPU.CmdCnvTable_KPROBR1;
                    break;
                case 84:
                    convert_table = OtherDefsForLnhCPU.CmdCnvTable_KSTCT1;
                    break;
                case 101:
                    convert_table = OtherDefsForLnhCPU.CmdCnvTable_KQN;
                    break;
                default:
                    // Codes without a family-specific table fall back entirely to the base
                    // conversion.
                    return base.ConvertCommand(ucDivCode, szILCode);
            }
            //conversion IL code
            for (int i = 0; i < convert_table.Length; i++)
            {
                // String.Compare is case-sensitive and culture-aware, so the IL text must match
                // the table entry exactly.
                if (0 == String.Compare(szILCode, convert_table[i].szPreCnvIL))
                {
                    // The first matching entry wins, so if a source string appears twice, the
                    // earlier row decides.
                    return convert_table[i].szAftCnvIL;

                }
            }
            // If a selected table has no entry for this IL text, the base mapping is still tried
            // rather than failing.
            return base.ConvertCommand(ucDivCode, szILCode);
        }

        /// <summary>
        /// convert ex-command-argument from command-IL-code(byte) to ex-command-argument(string).
        /// </summary>
        /// <param name="ucDivCode">devision code of command</param>
        /// <param name="szILCode">command IL code string from conversion to unicode</param>
        /// <returns>conversion result</returns>
        protected override string ConvertExCommand(byte ucDivCode, string szILCode)
        {
            OtherDefs.ConvertTable[] convert_table;			// conversion table

            // Only extended-argument codes 112 to 116 have tables for this family; all others go
            // straight to the base.
            switch (ucDivCode)
            {
                case 112:
                    convert_table = OtherDefsForLnhCPU.ExCmdCnvTable_KLS;
                    break;
                case 113:
                    convert_table = OtherDefsForLnhCPU.ExCmdCnvTable_KLZ;
                    break;
                case 114:
                    convert_table = OtherDefsForLnhCPU.ExCmdCnvTable_KLG;
                    break;
                case 115:
                    convert_table = OtherDefsForLnhCPU.ExCmdCnvTable_KLLK;
                    break;
                case 116:
                    convert_table = OtherDefsForLnhCPU.ExCmdCnvTable_KLLD;
                    break;
                default:
                    return base.ConvertExCommand(ucDivCode, szILCode);
            }

            for (int i = 0; i < convert_table.Length; i++)
            {
                // Same first-match rule as command conversion: the earlier table row takes
                // precedence.
                if (0 == String.Compare(szILCode, convert_table[i].szPreCnvIL))
                {
                    return convert_table[i].szAftCnvIL;

                }
            }
            // An IL string missing from the selected table still gets the base class's mapping.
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

            // Only codes 145 (SM) and 169 (SD) carry special relay or register arguments; any
            // other code returns the text untouched, without calling the base.
            switch (ucDivCode)
            {
                case 145:
                    convert_table = OtherDefsForLnhCPU.SMCnvTable;
                    // Up to four digits matches SM0 through SM9999; only the first occurrence in
                    // the text is examined.
                    szDevName = @"SM\d{1,4}";
                    break;
                case 169:
                    convert_table = OtherDefsForLnhCPU.SDCnvTable;
                    szDevName = @"SD\d{1,4}";
                    break;
                default:
                    return szILCode;
            }

            //conversion I code
            Match mtch = Regex.Match(szILCode, szDevName);
            if (mtch.Success)
            {
                
                for (int i = 0; i < convert_table.Length; i++)
                {
                    // The whole matched device name must equal the table key, so for example SM12
                    // does not match a key SM1.
                    if (String.Equals(mtch.Value, convert_table[i].szPreCnvIL) == true)
                    {
                        // Replace substitutes every occurrence of the matched name within the
                        // text, not only the first one.
                        return szILCode.Replace(mtch.Value, convert_table[i].szAftCnvIL);
                    }
                }
            }
            // Devices with no table entry are passed on to the base conversion.
            return base.ConvertSMSD(ucDivCode, szILCode); ;
        }
        #endregion

        #region private method
        /// <summary>
        /// LnhCPU special command convert.
        /// </summary>
        /// <param name="szLstOneCmd">command Code List</param>
        /// <param name="szLstAddLDCmd">additional Code List</param>
        /// <param name="szCmdIL">argument for conversion result</param>
        protected override void SpConvertCmd(ref List<string> szLstOneCmd, ref List<string> szLstAddLDCmd, ref string szCmdIL)
        {
            // PAGE has no direct equivalent here, so it is rewritten as the circuit LD SM400
            // followed by OUT SM4095.
            if (szCmdIL == "PAGE")
            {
                //  SM400 -OUT  SM4095
                szLstAddLDCmd.Add("LD");
                szLstAddLDCmd.Add("SM400");
                szCmdIL = "OUT";
                // The original PAGE operands are dropped; the only operand left is the replacement
                // output device.
                szLstOneCmd.Clear();
                szLstOneCmd.Add(SM4095);
                return;
            }
            base.SpConvertCmd(ref szLstOneCmd, ref szLstAddLDCmd, ref szCmdIL);
        }
        #endregion
    }
}
