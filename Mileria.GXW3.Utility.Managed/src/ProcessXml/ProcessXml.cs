using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using Mileria.GXW3.Exception.Managed;
using System.IO;

namespace Mileria.GXW3.Utility.Managed.ProcessXml
{
    /// <summary>
    /// Exposed variables and methods Class for ProcessXml.
    /// </summary>
    public class ProcessXml : IProcessXml
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ProcessXml()
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~ProcessXml()
        {
        }

        /// <summary>
        /// Apply xsl file to xml and generate result file.
        /// </summary>
        /// <param name="szXslFilePath">xsl file path</param>
        /// <param name="szTargetFilePath">xml file path</param>
        /// <param name="szOutputFilePath">result file path</param>
        /// <param name="szXMLStringToReadTaget">string without root node to apply xsl</param>
        /// <param name="stParameterList">parameter list to set</param>
        /// <returns>true if exception is not occurred. otherwise, false.</returns>
        public bool ApplyStyleSheetToXml(string szXslFilePath, string szTargetFilePath, string szOutputFilePath, string szXMLStringToReadTaget, ref List<stXmlNodeAttributeParam> stParameterList)
        {
            // False comes back on an empty path, on missing input or on any exception. No
            // exception leaves this method.
            bool result = true;

            // The target path is required even when XML text is supplied. The text is read only
            // when this path names no existing file.
            if ((string.IsNullOrEmpty(szXslFilePath)) || (string.IsNullOrEmpty(szTargetFilePath)))
            {
                result = false;
            }
            else
            {
                XslCompiledTransform xslTrans = new XslCompiledTransform();

                try
                {
                    // The stylesheet may call document() and may contain embedded script blocks.
                    XsltSettings settings = new XsltSettings();
                    settings.EnableDocumentFunction = true;
                    settings.EnableScript = true;

                    //xsl読み込み
                    xslTrans.Load(szXslFilePath, settings, null);
                    
                    //operation on Argument parameter
                    XsltArgumentList argList = new XsltArgumentList();
                    // A null list throws here and ends in false through the catch below.
                    if (0 < stParameterList.Count)
                    {
                        foreach (stXmlNodeAttributeParam node in stParameterList)
                        {
                            // Each entry becomes an XSLT parameter keyed by its name and namespace
                            // URI.
                            argList.AddParam(node.szAttributeName, node.szAttributeNamespace ?? string.Empty, node.szAttributeValue);
                        }
                    }

                    // This first pass writes the output file. If it returns false, the pass below
                    // runs no transform. Otherwise the pass below rewrites the same file from the
                    // same inputs.
                    result = CreateFileByApplyingStyleSheet(szTargetFilePath, szOutputFilePath, szXMLStringToReadTaget, xslTrans, ref argList);

                    // Creating the writer creates or truncates the output file before the input is
                    // checked, so the file exists even when false is returned.
                    using (XmlWriter writer = XmlWriter.Create(szOutputFilePath))
                    {
                        XPathNavigator navi = null;

                        if (File.Exists(szTargetFilePath))
                        {
                            XPathDocument xpath = new XPathDocument(szTargetFilePath);
                            navi = xpath.CreateNavigator();
                        }
                        else if (string.Empty != szXMLStringToReadTaget)
                        {
                            XmlDocument xml = new XmlDocument();
                            // With no resolver, external DTDs and entities referenced by the text
                            // are not fetched.
                            xml.XmlResolver = null;
                            xml.LoadXml(szXMLStringToReadTaget);
                            navi = xml.CreateNavigator();
                        }
                        else
                        {
                            result = false;
                        }

                        if (true == result)
                        {
                            // 変換処理を実行
                            xslTrans.Transform(navi, argList, writer);
                        }
                    }

                }
                catch (System.Exception pException)
                {
                    // The caught exception is never null, so any failure yields false.
                    if (null != pException)
                    {
                        result = false;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Create file applying Style Sheet.
        /// </summary>
        /// <param name="szTargetFilePath">xml file path</param>
        /// <param name="szOutputFilePath">result file path</param>
        /// <param name="szXMLStringToReadTaget">string without root node to apply xsl</param>
        /// <param name="xslTrans">Style Sheet</param>
        /// <param name="argList">parameter list to set</param>
        /// <returns>true if exception is not occurred. otherwise, false.</returns>
        private bool CreateFileByApplyingStyleSheet(string szTargetFilePath, string szOutputFilePath, string szXMLStringToReadTaget, XslCompiledTransform xslTrans,  ref XsltArgumentList argList)
        {
            bool result = true;

            // The output file is created or emptied here, before the input is looked up.
            using (XmlWriter writer = XmlWriter.Create(szOutputFilePath))
            {
                XPathNavigator navi = null;

                // An existing file takes precedence over the XML text.
                if (File.Exists(szTargetFilePath))
                {
                    XPathDocument xpath = new XPathDocument(szTargetFilePath);
                    navi = xpath.CreateNavigator();
                }
                else if (string.IsNullOrEmpty(szXMLStringToReadTaget))
                {
                    result = false;
                }
                else
                {
                    XmlDocument xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.LoadXml(szXMLStringToReadTaget);
                    navi = xml.CreateNavigator();
                }

                if (true == result)
                {
                    // 変換処理を実行
                    xslTrans.Transform(navi, argList, writer);
                }
            }

            return result;
        }
    }
}
