/*
 * Reads the parameter section of an imported text source and sets the parameter's CPU type. It
 * first uses the current import CPU type, then the value of a CPU_TYPE line if one appears before
 * END_PARAMETER_SECTION.
 */
using System;
using System.Text;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.GIDProgramConverter;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.Utility.Managed.IlConverter.IlMilParser;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    public class ParameterImport : ImportCommon
    {
        public bool Import(Parameter parameter)
        {
            bool result = true;
            bool isFinish = false;
            // This default stays when the section has no CPU_TYPE line.
            parameter.CpuType = ImportCommon.CpuType.ToString();

            // current status.
            SetProgressLoggerMainType(ProjectElementType.Parameter);
            SetProcessStatus(LogType.Info, StringResource.Instance.GetString(GXW3StringID.STRID_1000220));

            string line;
            // The loop stops on a failed read, on a found CPU_TYPE, or at the end marker, and
            // result carries a failed read back to the caller.
            while (result && !isFinish && (result = GetNextLine(out line, true, false)) && line != "END_PARAMETER_SECTION")
            {
                // The keyword is the text before the first space, or the whole line if it has no
                // space.
                if ((line.IndexOf(" ") > -1 ? line.Substring(0, line.IndexOf(" ")) : line) == "CPU_TYPE")
                {
                    string[] data = line.Split(VarInitPrefix.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // The value is the second piece after splitting on the characters of
                    // VarInitPrefix, and a line with fewer pieces throws an
                    // IndexOutOfRangeException.
                    parameter.CpuType = data[1].Trim();
                    isFinish = true;
                }
            }

            // When CPU_TYPE was found early, reading goes on to the section end marker, so the
            // next reader starts after this section.
            if (isFinish)
            {
                result &= SkipToLine("END_PARAMETER_SECTION", out line, false, false);
            }

            return result;
        }
    }// class ParameterImport
} // namespace
