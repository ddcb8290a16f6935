/*
 * Helpers for importing programs into a ladder body. They refresh the body's undo/redo indexer and
 * navigation, build a CPU device range table, and look up device records and the PC flag for the
 * CPU type and culture held in the class's fields. They also delete a program's step or
 * source-position data and convert-data folder, and split delimited text while keeping quoted
 * sections whole. Services come from m_serviceProvider, and hardware data comes from
 * m_HWInfoProvider.
 */
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using System.IO;
using System.Collections.Generic;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using System;
namespace Mileria.GXW3.Utility.Managed.ImportExport
{
    /// <summary>
    /// Import base class
    /// </summary>
    public partial class ImportBase : IDisposable
    {
        /// <summary>
        ///  Update the undo/redo indexer of the ladder body
        /// </summary>
        protected void UpdateIndexer(ILdBody ldBody)
        {
            ldBody.UpdateUndoRedoIndexer();
        }

        /// <summary>
        ///  Rebuild the section statements in the navigation
        /// </summary>
        protected void UpdateNavigation(ILdBody ldBody)
        {
            ldBody.RebuildSectionStatementInNavigation();
        }

        /// <summary>
        ///  Get the device range table of the project CPU
        /// </summary>
        protected List<DevPointBlock_3401> GetProjectDeviceRangeTable()
        {
            ST_PARAM_CPU_INFO stCPUInfo = null;
            IProject oProject = entityProvider.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
            stCPUInfo = new ST_PARAM_CPU_INFO(oProject.PCType, oProject.ExecMode);

            List<byte> pData = new List<byte>();
            IPLCFormatController oFormatData = null;
            m_serviceProvider.ProvideService<IPLCFormatController>(out oFormatData);
            oFormatData.GetPLCData_CPU(stCPUInfo, (ushort)0x3401, pData);

            List<DevPointBlock_3401> DeviceRangeTable = new List<DevPointBlock_3401>();
            // Records start at byte offset 12 and are 8 bytes wide. Byte 0 is the module id, byte
            // 2 is a multiplier flag, and bytes 4–7 hold the point count. For example, a flag of 1
            // with a stored count of 16 gives 16 × 1024 = 16384 points, while any other flag value
            // keeps 16.
            for (int i = 12; i < pData.Count; i += 8)
            {
                DevPointBlock_3401 PointBlock = new DevPointBlock_3401();
                PointBlock.ucMid = pData[i];
                PointBlock.ulPoints = pData[(i + 2)] == 1 ? BitConverter.ToUInt32(pData.ToArray(), i + 4) * 1024 : BitConverter.ToUInt32(pData.ToArray(), i + 4);
                DeviceRangeTable.Add(PointBlock);
            }
            return DeviceRangeTable;
        }

        /// <summary>
        ///  Get the device records of the project CPU
        /// </summary>
        protected List<DeviceRecord> GetCpuDeviceRecord()
        {
            List<DbIdTable> ListCpuID = new List<DbIdTable>();
            List<DeviceRecord> ListDevRecord = new List<DeviceRecord>();

            // Only the first returned CPU id is used. If the lookup returns no ids, an empty
            // record list is returned.
            m_HWInfoProvider.GetCpuID(m_szCPUType, 0, 0, m_szCultureName, out ListCpuID);
            if (ListCpuID.Count > 0)
            {
                ListDevRecord = m_HWInfoProvider.GetDeviceRecord(ListCpuID[0].iID);
            }
            return ListDevRecord;
        }

        /// <summary>
        ///  Get the PC flag of the project CPU
        /// </summary>
        protected uint GetPCFlag()
        {
            return m_HWInfoProvider.GetPCFlag(m_szCPUType, m_szCultureName);
        }

        /// <summary>
        ///  Clear the step information of the program
        /// </summary>
        protected void ClearStepInfo(ILdBody ldBody)
        {
            // Projects where IsM2GProject is true keep step data as source-position files and
            // cache, so both are removed. Other projects clear all step data through the step info
            // controller. Either way, the data is keyed by the id of the ladder body's parent
            // element.
            if (IsM2GProject() == true)
            {
                ISourcePositionInfoController stepInfo = null;
                m_serviceProvider.ProvideService<ISourcePositionInfoController>(out stepInfo);
                stepInfo.DeleteSourcePositionFile(((IElement)ldBody).Parent.Id);
                stepInfo.ClearAllCache(((IElement)ldBody).Parent.Id);
            }
            else
            {
                IStepInfoController stepInfo = null;
                m_serviceProvider.ProvideService<IStepInfoController>(out stepInfo);
                stepInfo.DeleteAllData(((IElement)ldBody).Parent.Id);
            }
        }

        /// <summary>
        ///  Clear the convert data of the program
        /// </summary>
        protected void ClearConvertData(ILdBody ldBody)
        {
            // The folder is named by the parent element's traceability id, under "ConvertData\" in
            // the body's work area.
            string strTablePath = ldBody.WorkAreaPath + "ConvertData\\" + ((IElement)ldBody).Parent.TraceabilityId.ToString();
            try
            {
                if (Directory.Exists(strTablePath))
                {
                    Directory.Delete(strTablePath, true);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Split the text with the split key, ignoring keys inside quotations
        /// </summary>
        protected List<string> SplitWith(string tagetText, char splitKey)
        {
            List<string> splitText = new List<string>();
            string resultString = string.Empty;

            bool inquotation = false;
            // Quote characters are kept in the output, and only an unquoted split key ends a
            // segment. For example, a,"b,c",d split on ',' gives a, "b,c" and d.
            for (int i = 0; i < tagetText.Length; ++i)
            {
                char currentChar = tagetText[i];

                // A '$' followed by '"' or '$' copies both characters and skips the second, so an
                // escaped quote does not toggle the quotation state. Any other '$' is copied on
                // its own.
                if (currentChar.Equals('$'))//escape character '$'
                {
                    if (i + 1 < tagetText.Length)
                    {
                        //next character
                        char nextChar = tagetText[i + 1];
                        if (nextChar.Equals('"') || nextChar.Equals('$'))//'$' before '"' or '$': keep both characters
                        {
                            resultString += currentChar.ToString();
                            currentChar = nextChar;
                            ++i;
                        }
                    }
                }
                else if (currentChar.Equals('"'))//toggle the quotation state
                {
                    inquotation = (!inquotation);
                }
                else if (currentChar.Equals(splitKey) && !inquotation)//split key outside quotation
                {
                    // Empty segments between adjacent keys are kept, so "a,,b" gives "a", "" and
                    // "b".
                    splitText.Add(resultString);
                    resultString = string.Empty;
                    inquotation = false;
                    continue;
                }

                resultString += currentChar.ToString();
            }

            // An empty or whitespace-only final segment is dropped. For example, "a," gives only
            // "a", and an empty input gives an empty list.
            if (!string.IsNullOrWhiteSpace(resultString))
            {
                splitText.Add(resultString);
                resultString = string.Empty;
            }
            return splitText;
        }
    }
}
