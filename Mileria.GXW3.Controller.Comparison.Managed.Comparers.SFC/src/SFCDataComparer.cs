/*
 * Specializes the diagram comparer for SFC data. It reports a fixed data-type code and version
 * bounds, and reads SFC data from the PLC through a read controller obtained from the service
 * provider. For annotations carrying ImportTag, it parses the import-source key as a body ID and
 * resolves it through m_eProvider. A body-name mismatch ends the comparison, and when the item
 * list is built, the upper-cased body name is appended to the last item's text. ExportXmlFile
 * rewraps the source XML in a fixed project, pous, pou and body skeleton, and MakeResultList
 * clears both list flags before delegating to the base.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Mileria.GXW3.Controller.Comparison.Managed.Comparers.SFC
{
    /// <summary>
    /// Inherits the comparison flow from DiagramDataComparer and overrides only the PLC read,
    /// annotation handling, XML export and result-list steps.
    /// </summary>
    public class SFCDataComparer : Diagram.DiagramDataComparer
    {
        /// <summary>
        /// Fixed data-type code this comparer hands to the base DiagramDataComparer.
        /// </summary>
        protected override int TalderoDataType { get { return 3; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion { get { return _instVersion; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion { get { return _minAppVersion; } }
        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion { get { return _maxAppVersion; } }

        /// <summary>
        /// The instance version is 1.0.100.0. Both app bounds are built with -1 in every field and
        /// are exposed read-only through MinAppVersion and MaxAppVersion.
        /// </summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1, -1, -1, -1);

        public SFCDataComparer()
            : base() { }

        /// <summary>
        /// PLCt[f[^ï¿½Ç‚İï¿½ï¿½Ş(SFCï¿½ï¿½)
        /// </summary>
        /// <param name="ElementID">ï¿½ï¿½ÍDï¿½EID</param>
        /// <param name="szRootName">GXW3ï¿½ï¿½ï¿½[ï¿½Ø–ï¿½</param>
        /// <returns>ï¿½ï¿½ï¿½ï¿½</returns>
        protected override bool PLCReadTranslateAll(System.UInt64 ElementID, string szRootName)
        {
            // PLCïŋ―fïŋ―[ïŋ―^ïŋ―ïŋ―ïŋ―oïŋ―Nïŋ―ïŋ―ïŋ―Rïŋ―[ïŋ―ïŋ―ïŋ―gïŋ―ïŋ―ïŋ―[ïŋ―ïŋ―ïŋ―Aïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―ïŋ―Zïŋ―[ïŋ―tïŋ―B
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationReadController controller =
                          null;
            // The read controller is looked up from m_sProvider on every call. If no service is
            // registered, the method returns false without attempting a read.
            m_sProvider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation.IPLCDataOperationReadController>(out controller);
            if (controller == null)
            {
                return false;
            }
            // The controller's SFC-specific read result is returned unchanged to the base
            // comparer.
            return controller.PLCReadTranslateAllSfc(ElementID, szRootName);
        }

        #region ================ override for Bug 24514 : SFC‚Ì“®ì‚ª‚¨‚©‚µ‚¢ ================
        /// <summary>
        /// ‰æ–ÊƒGƒŒƒƒ“ƒg‚ª‚à‚Âƒf[ƒ^–ˆ‚ÉA“Á•Êˆµ‚¢‚ÌƒGƒŒƒƒ“ƒg‚Ì”äŠrˆ—‚ğ‚·‚é
        /// </summary>
        /// <param name="srcMilAnnno">”äŠr‚ÌŒ³‚æ‚è‚Æ‚èo‚µ‚½MILƒ[ƒhƒGƒŒƒƒ“ƒgiİ’è’l‚Í‚±‚Ì’†‚Éi[‚³‚ê‚½‚à‚Ì‚ğg—p‚·‚éj</param>
        /// <param name="srcRootName">”äŠr‚ÌŒ³‚Ì‰“Ø–¼</param>
        /// <param name="destMilAnnno">”äŠr‘Î—ª‚Æ‚èo‚µ‚½MILƒ[ƒhƒGƒŒƒƒ“ƒgiİ’è’l‚Í‚±‚Ì’†‚Éi[‚³‚ê‚½‚à‚Ì‚ğg—p‚·‚éj</param>
        /// <param name="destRootName">”äŠr‘Î—ª‚Ì‰“Ø–¼</param>
        /// <returns>”äŠr‚ÉŒğŠ·‚·‚é…‚ği‘±‚·‚é„‰Â”\‚©‚Ç‚¤‚©(True=‘±s,False=’†s)</returns>
        protected override bool CompareDiagramDataForAnnotation(Mileria.GXW3.Domain.Managed.Mil.MilAnnotation srcMilAnnno, System.String srcRootName, Mileria.GXW3.Domain.Managed.Mil.MilAnnotation destMilAnnno, System.String destRootName)
        {
            // Special handling applies only when both the source and destination annotations carry
            // ImportTag. Any other pair falls through and returns true, so comparison continues.
            if (Mileria.GXW3.Domain.Managed.Mil.MilDef.ImportTag == srcMilAnnno.Key && Mileria.GXW3.Domain.Managed.Mil.MilDef.ImportTag == destMilAnnno.Key)
            {
                // The import-source property holds the referenced body's ID as text.
                // Convert.ToUInt64 turns a null value into 0 and throws on non-numeric, negative
                // or too-large text.
                string srcImportSrcKey = srcMilAnnno.Properties[Mileria.GXW3.Domain.Managed.Mil.MilDef.ImportSrcKey];
                string destImportSrcKey = destMilAnnno.Properties[Mileria.GXW3.Domain.Managed.Mil.MilDef.ImportSrcKey];
                System.UInt64 srcBodyID = System.Convert.ToUInt64(srcImportSrcKey);
                System.UInt64 destBodyID = System.Convert.ToUInt64(destImportSrcKey);

                // Each ID is resolved within its own root. The "as" cast yields null when the
                // element is missing or is not an IBody.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody srcImportSrcBody = m_eProvider.FindElement(srcBodyID, srcRootName) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody;
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody destImportSrcBody = m_eProvider.FindElement(destBodyID, destRootName) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody;

                // If either body cannot be resolved, the names are not compared and the method
                // returns true.
                if (null != srcImportSrcBody && null != destImportSrcBody)
                {
                    // The comparison is ordinal and ignores case. For example, "Main" and "MAIN"
                    // count as the same and comparison continues, while "Main" and "Sub" return
                    // false.
                    if (0 != String.Compare(srcImportSrcBody.Name, destImportSrcBody.Name, StringComparison.OrdinalIgnoreCase))
                    {
                        return false; //æƒภਚª‚·‚ê‚Î”äŠrˆ—‚Í‚µ‚È‚¢
                    }
                }
            }
            // Returning true tells the caller to go on comparing this element.
            return true;
        }
        #endregion ================ override for Bug 24514 : SFC‚Ì“®ì‚ª‚¨‚©‚µ‚¢ ================

        /// <summary>
        /// SFCƒ{ƒfƒBƒAƒmƒe[ƒVƒ‡ƒ“—p‚È‚Ì‚Åˆê•”ˆ—‚ğã”
        /// </summary>
        /// <param name="srcMilAnnno">”äŠr‚ÌŒ³‚æ‚è‚Æ‚èo‚µ‚½MILƒ[ƒhƒGƒŒƒƒ“ƒgiİ’è’l‚Í‚±‚Ì’†‚Éi[‚³‚ê‚½‚à‚Ì‚ğg—p‚·‚éj</param>
        /// <param name="srcRootName">”äŠr‚ÌŒ³‚Ì‰“Ø–¼</param>
        /// <param name="argItemList"></param>
        protected override void MakeComapreItemListForAnnotation(Mileria.GXW3.Domain.Managed.Mil.MilAnnotation srcMilAnnno, System.String srcRootName
                                                                    , List<Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram.DiagramDataComparer.CompareItem> argItemList)
        {
            // Only the source annotation is inspected here. The label is added whenever it carries
            // ImportTag and its body resolves.
            if (Mileria.GXW3.Domain.Managed.Mil.MilDef.ImportTag == srcMilAnnno.Key)
            {
                string srcImportSrcKey = srcMilAnnno.Properties[Mileria.GXW3.Domain.Managed.Mil.MilDef.ImportSrcKey];
                // The key is parsed with the same Convert.ToUInt64 rules as in
                // CompareDiagramDataForAnnotation.
                ulong srcBodyID = System.Convert.ToUInt64(srcImportSrcKey);
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody srcImportSrcBody = m_eProvider.FindElement(srcBodyID, srcRootName) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IBody;
                if (null != srcImportSrcBody)
                {
                    // Precondition: the base must already have added this annotation's item,
                    // because the last entry is the one relabelled. An empty list makes the index
                    // -1, which throws ArgumentOutOfRangeException.
                    Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram.DiagramDataComparer.CompareItem compareItem = argItemList[argItemList.Count - 1];
                    // For example, an item text "S1" with an import body named "sub" becomes
                    // "S1(SUB)".
                    compareItem.Text = compareItem.Text + "(" + srcImportSrcBody.Name.ToUpperInvariant() + ")";
                    // Writing the item back stores the change in the list whether CompareItem is a
                    // struct or a class.
                    argItemList[argItemList.Count - 1] = compareItem;
                }
            }
        }

        /// <summary>
        /// The target path comes from CreateXmlFile, and the StreamWriter below then overwrites
        /// that file.
        /// </summary>
        protected override void ExportXmlFile(ulong elementID, string sourceXmlData, out string xmlFilePath)
        {
            CreateXmlFile(out xmlFilePath);

            // A separate EntityProvider is created and disposed here, and the element is looked up
            // by ID alone, without a root name.
            using (Mileria.GXW3.Entity.Managed.EntityProvider eProvider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody sfcBody =
                    eProvider.FindElement(elementID) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody;
                // Anything other than an SFC body aborts with an exception. By then the XML file
                // has already been created but not written.
                if (null == sfcBody)
                {
                    throw new Mileria.GXW3.Exception.Managed.Gxw3ApplicationException();
                }
                // The pou is named after the SFC body's parent, and its type is fixed to
                // "program".
                string programName = sfcBody.Parent.Name;
                string sfcType = "program";
                // UnicodeEncoding(false, true) writes little-endian UTF-16 with a byte-order mark,
                // and append=false replaces any existing content.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(xmlFilePath, false, new System.Text.UnicodeEncoding(false, true)))
                {
                    //xmlå®£è¨€éƒ¨ã‚’å–å¾—
                    //sourceXmlData = <?xml version="1.0" encoding="utf-16 standalone="yes"?>[CRLF]<project ã€ ã€ã€<body>ã€ ã€ ã€</project>
                    int xmlDeclarationStPos = sourceXmlData.IndexOf('<');
                    // The first '<' and the first '>' are taken as the bounds of the XML
                    // declaration.
                    int xmlDeclarationEdPos = sourceXmlData.IndexOf('>');

                    //bodyã‚¿ã‚°éƒ¨ã‚’å–å¾—
                    //sourceXmlData = <body> ã€ ã€ ã€<SFC> ã€ ã€ ã€SFC_data</body> â€»SFC_dataã«ã¯ç‹¬è‡ªã®SFCã‚¿ã‚°ãŒã‚ã‚‹ã®ã§2å€‹ç›®ã®bodyã‚¿ã‚°ã‚’è¦‹ã¤ã‘ã¦å–ã‚‹
                    int bodyDeclarationStPos = sourceXmlData.IndexOf('<', xmlDeclarationEdPos + 1);
                    // The tag that follows the declaration is located so that it can be dropped.
                    // Everything after its '>' is kept, including the trailing closing body tag,
                    // which then closes the body opened in the skeleton.
                    int bodyDeclarationEdPos = sourceXmlData.IndexOf('>', bodyDeclarationStPos + 1);

                    // The declaration text is copied first. For example, with '<' at index 0 and
                    // '>' at index 40, the first 41 characters are taken.
                    StringBuilder baseXmlDataAdd = new StringBuilder((sourceXmlData.Substring(xmlDeclarationStPos, xmlDeclarationEdPos + 1)));
                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€projectã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<project xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns=\"http://www.plcopen.org/xml/tc6_0201\">");
                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€fileHeaderã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<fileHeader />");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€contentHeaderã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<contentHeader />");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€typesã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<types>");
                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€dataTypesã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<dataTypes />");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€pousã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<pous>");
                    // programName is inserted into the attribute exactly as the entity returns it.
                    baseXmlDataAdd.Append("<pou name=\"" + programName + "\" pouType=\"" + sfcType + "\">");
                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€interfaceã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<interface />");
                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€bodyã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<body>");

                    //SFCã®XMLãƒ‡ãƒ¼ã‚¿ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append(sourceXmlData.Substring(bodyDeclarationEdPos + 1));

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€pouã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("</pou>");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€pousã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("</pous>");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€typesã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("</types>");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€instancesã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("<instances />");

                    //ENGINEå´ã§Exportæ™‚ã«å«ã‚€projectã‚¿ã‚°ã‚’è¿½åŠ 
                    baseXmlDataAdd.Append("</project>");

                    // The whole document is built in memory and written in a single call.
                    sw.Write(baseXmlDataAdd.ToString());
                    sw.Close();
                }
            }
        }


        #region ================ override for Bug 25800 : 20180717_02_SFCæ¯”è¼ƒã®5åˆ†ãƒ«ãƒ¼ãƒ«æœªæº€ã®æ™‚åˆ»ã‚’æ¯”è¼ƒã—ã¦ã„ã¾ã™ ================

        /// <summary>
        /// UIã¸è¿”ã™çµæœãƒªã‚¹ãƒˆã‚’ä½œæˆ
        /// </summary>
        /// <param name="comparedList">æ¯”è¼ƒçµæœ</param>
        /// <param name="srcItemList">æ¯”è¼ƒå…ƒã®ã‚¢ã‚¤ãƒ†ãƒ ãƒªã‚¹ãƒˆ</param>
        /// <param name="destItemList">æ¯”è¼ƒå…ˆã®ã‚¢ã‚¤ãƒ†ãƒ ãƒªã‚¹ãƒˆ</param>
        /// <param name="listResult">ä½œæˆã™ã‚‹çµæœãƒªã‚¹ãƒˆ</param>
        /// <param name="overCompareListflg">ãƒªã‚¹ãƒˆã®æœ€å¾Œã¾ã§æ¯”è¼ƒã—ãŸæ™‚true</param>
        /// <param name="srcItemListFlg">æ¯”è¼ƒå…ƒãƒªã‚¹ãƒˆã‚’èª­ã¿åˆ°ã—ãŸæ™‚true</param>
        /// <param name="destItemListFlg">æ¯”è¼ƒå…ˆãƒªã‚¹ãƒˆã‚’èª­ã¿åˆ°ã—ãŸæ™‚true</param>
        /// <returns>æ­£å¸¸çµ‚äº†</returns>
        protected override bool MakeResultList(List<Tuple<string, string, int>> comparedList, List<Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram.DiagramDataComparer.CompareItem> srcItemList, List<Mileria.GXW3.Controller.Comparison.Managed.Comparers.Diagram.DiagramDataComparer.CompareItem> destItemList, ref Mileria.GXW3.Entity.Managed.Base.Comparison.IListResult listResult, ref bool overCompareListflg, bool srcItemListFlg, bool destItemListFlg)
        {
            // SFCã®å ´åˆã€UIã¸è¿”ã™å€¤ã‚’èª¿æ•´
            srcItemListFlg = false;
            // Both flags are by-value parameters, so clearing them changes only what the base
            // MakeResultList receives here, not the caller's values.
            destItemListFlg = false;

            // çµæœãƒªã‚¹ãƒˆã‚’ä½œæˆï¼ˆãƒ™ãƒ¼ã‚¹ã®é–¢æ•°ã‚’å‘¼ã¶ï¼‰
            return base.MakeResultList(comparedList, srcItemList, destItemList, ref listResult, ref overCompareListflg, srcItemListFlg, destItemListFlg);
        }

        #endregion ================ override for Bug 25800 : 20180717_02_SFCæ¯”è¼ƒã®5åˆ†ãƒ«ãƒ¼ãƒ«æœªæº€ã®æ™‚åˆ»ã‚’æ¯”è¼ƒã—ã¦ã„ã¾ã™ ================

    }
}
