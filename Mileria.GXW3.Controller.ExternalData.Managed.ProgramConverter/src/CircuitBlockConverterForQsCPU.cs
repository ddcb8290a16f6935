using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.ExternalData.Managed.CodeGeneratorAdapter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// For QSCPU  
    /// CircuitBlock Conversion class
    /// </summary>
    internal class CircuitBlockConverterForQsCPU : CircuitBlockConverter
    {
        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ldb">language database</param>
        /// <param name="codeGeneratorAdapter">code gener adapter object</param>
        /// <param name="stListLocalDevRange">local device range defined list</param>
        /// <param name="bUseLocalDev">flag that localdev using or not.</param>
        public CircuitBlockConverterForQsCPU(AbstractLabelDatabase ldb, CodeGeneratorAdapter.CodeGeneratorAdapter codeGeneratorAdapter, List<RangeDR> stListLocalDevRange, bool bUseLocalDev)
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
            // Division code 50 is returned as-is; every other command goes through the base
            // mapping.
            if (50 == ucDivCode)
            {
                return szILCode;
            }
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
            OtherDefs.ConvertTable[] convert_table;		// conversion table

            // Only extended-argument code 112 is remapped for this family.
            if (ucDivCode != 112)
            {
                return base.ConvertExCommand(ucDivCode, szILCode);
            }
            convert_table = OtherDefsForQsCPU.ExCmdCnvTable_KLS;

            // Forward scan, so the first matching row wins.
            for (int i = 0; i < convert_table.Length; i++)
            {
                if (0 == String.Compare(szILCode, convert_table[i].szPreCnvIL))
                {
                    return convert_table[i].szAftCnvIL;

                }
            }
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
            string szDefaultValue = "";				// default value

            // Codes other than SM (145) and SD (169) return unchanged, without calling the base.
            switch (ucDivCode)
            {
                case 145:
                    convert_table = OtherDefsForQsCPU.SMCnvTable;
                    szDevName = @"SM\d{1,4}";
                    // SM4095 is the default for SM devices the table does not list.
                    szDefaultValue = SM4095;
                    break;
                case 169:
                    convert_table = OtherDefsForQsCPU.SDCnvTable;
                    szDevName = @"SD\d{1,4}";
                    szDefaultValue = SD4095;
                    break;
                default:
                    return szILCode;
            }


            //conversion I code
            Match mtch = Regex.Match(szILCode, szDevName);
            if (mtch.Success)
            {
                
                // The first table row whose key equals the matched device name is used.
                for (int i = 0; i < convert_table.Length; i++)
                {
                    if (String.Equals(mtch.Value, convert_table[i].szPreCnvIL) == true)
                    {
                        return szILCode.Replace(mtch.Value, convert_table[i].szAftCnvIL);
                    }
                }
                // Conversion error processing
                return szILCode.Replace(mtch.Value, szDefaultValue);
            }
            // Unlike the other families, the base conversion is never consulted; text with no SM
            // or SD device is returned untouched.
            return szILCode;
        }
        #endregion

        #region private method
        /// <summary>
        /// QSCPU special command convert.
        /// </summary>
        /// <param name="szLstOneCmd">command Code List</param>
        /// <param name="szLstAddLDCmd">additional Code List</param>
        /// <param name="szCmdIL">argument for conversion result</param>
        protected override void SpConvertCmd(ref List<string> szLstOneCmd, ref List<string> szLstAddLDCmd, ref string szCmdIL)
        {
            // PAGE is rewritten as LD SM400 followed by OUT SM4095, the same way as for LNHCPU.
            if (szCmdIL == "PAGE")
            {
                //  SM400 -OUT  SM4095
                szLstAddLDCmd.Add("LD");
                szLstAddLDCmd.Add("SM400");
                szCmdIL = "OUT";
                // The original operands are discarded, leaving only the replacement output device.
                szLstOneCmd.Clear();
                szLstOneCmd.Add(SM4095);
                return;
            }
            base.SpConvertCmd(ref szLstOneCmd, ref szLstAddLDCmd, ref szCmdIL);
        }
        #endregion
    }
}
