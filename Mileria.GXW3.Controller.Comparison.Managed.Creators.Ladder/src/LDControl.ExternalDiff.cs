/*
 * Exports the source and destination ladder bodies of the current comparison result to XML files
 * through the ladder comparer. It then passes both files, with project labels and unit and body
 * names, to TalderoManager. A visible result opens the interactive comparison and shows a notice
 * when the call returns ResultShowing. A hidden result writes an HTML report named after the
 * source unit and body instead. The outcome returns through the ref flag, and any exception is
 * caught here and shown in a message box rather than propagated.
 */
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers.Ladder;
using Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;

// The verify viewer step of the ladder result page, which Update calls; in no part of the first
// commit. Written after the diagram result page's own (115's DiagramControl.CallExternalDiffDlg),
// with the ladder comparer (103) writing the two programs' XML.
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
    public partial class LDControl<TPresentation, TAbstraction>
    {
        /// <summary>
        /// Writes the two ladder programs of the result as XML through the ladder comparer and
        /// shows their differences in the verify viewer (or writes its report when the result is
        /// not shown). bCompareResult is true when the viewer finds the two the same.
        /// </summary>
        public void CallExternalDiffDlg(IComparer comparer, ref bool bCompareResult)
        {
            // Cleared first, so every early return and every caught exception leaves it false.
            bCompareResult = false;
            string srcXmlFile = string.Empty;
            string dstXmlFile = string.Empty;
            LDDataComparer ldComparer = comparer as LDDataComparer;
            // Only an LDDataComparer can produce the XML, so any other comparer returns at once
            // without a message.
            if (ldComparer == null)
            {
                return;
            }
            try
            {
                var result = _abstraction.ResultElement;
                using (EntityProvider ep = new EntityProvider())
                {
                    // The source id is this control's own field and the destination id comes from
                    // the result. Both bodies are resolved inside one EntityProvider, which stays
                    // open until the viewer call returns.
                    ILdBody srcBody = ep.FindElement(m_srcElementId) as ILdBody;
                    ILdBody dstBody = ep.FindElement(result.DestId) as ILdBody;
                    if (srcBody == null)
                    {
                        return;
                    }
                    // A missing source body is a silent return. A missing destination body, or a
                    // missing parent on either side, throws instead, so it reaches the catch and
                    // shows the start-error message.
                    if (dstBody == null || srcBody.Parent == null || dstBody.Parent == null)
                    {
                        throw new Gxw3ApplicationException();
                    }

                    string xml;
                    // One xml variable serves both sides, so each body's text must be written to
                    // its file before the next GetXmlData call overwrites it.
                    ldComparer.GetXmlData(srcBody, GIDProgramConvertOption.TextReadable, out xml);
                    ldComparer.ExportToXmlFile(xml, out srcXmlFile);
                    ldComparer.GetXmlData(dstBody, GIDProgramConvertOption.TextReadable, out xml);
                    ldComparer.ExportToXmlFile(xml, out dstXmlFile);

                    int caller = (int)MirrorValueExtractionToolCaller.ProgramComparisonExecute;
                    int dataType = (int)MirrorValueExtractionToolDataType.LadderProgram;
                    // The parent's name is the unit passed to the viewer and is also the first
                    // part of the report file name.
                    string srcUnit = srcBody.Parent.Name;
                    string dstUnit = dstBody.Parent.Name;
                    int ret;
                    if (result.Visible)
                    {
                        // The function bits are taken from the source body's id only.
                        ret = TalderoManager.Verify(caller, result.SrcPrjLabel, result.SrcLabel, srcUnit, srcBody.Name, srcXmlFile,
                                                    result.DestPrjLabel, result.DestLabel, dstUnit, dstBody.Name, dstXmlFile,
                                                    dataType, TalderoManager.GetFunctionBit(srcBody.Id));
                        if (TalderoManager.ResultShowing == ret)
                        {
                            MessageBox.Show(_abstraction.GetCommonString(CommonStringID.IDS_COMMON_MSG_TALDERO_SHOWING_DIALOG),
                                            _abstraction.GetCommonString(CommonStringID.IDS_COMMON_APPNAME),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        // Example: report folder R, unit MAIN and body SUB1 give R\MAIN.SUB1.html,
                        // and that full path is then stored back in ReportFolderPath.
                        string reportFilePath = Path.Combine(result.ReportFolderPath, srcUnit + "." + srcBody.Name + ".html");
                        result.ReportFolderPath = reportFilePath;
                        ret = TalderoManager.ExportReport(caller, result.SrcPrjLabel, result.SrcLabel, srcUnit, srcBody.Name, srcXmlFile,
                                                          result.DestPrjLabel, result.DestLabel, dstUnit, dstBody.Name, dstXmlFile,
                                                          reportFilePath, dataType);
                    }
                    // Only a ResultSame code sets true. When Verify or ExportReport throws, this
                    // line is skipped and the flag stays false.
                    bCompareResult = TalderoManager.ResultSame == ret;
                }
            }
            catch (System.Exception exp)
            {
                // The exported files are removed when the viewer step fails.
                if (File.Exists(srcXmlFile))
                {
                    File.Delete(srcXmlFile);
                }
                if (File.Exists(dstXmlFile))
                {
                    File.Delete(dstXmlFile);
                }
                MessageBox.Show(string.Format(_abstraction.GetCommonString(CommonStringID.IDS_COMMON_MSG_TALDERO_START_ERROR), exp.Message),
                                _abstraction.GetCommonString(CommonStringID.IDS_COMMON_APPNAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
