/*
 * Turns XML text into a diagram body or an SFC diagram body. It creates a component creator for a
 * components folder, asks it for a normalizer tied to an element ID, and runs Normalize on the
 * text in place. Each conversion disposes the creator and normalizer before returning, and any
 * exception from them reaches the caller. The version properties expose fixed values for the
 * IVersionable contract. A private helper can strip width and height attributes from XML through
 * an XSLT pass.
 */
using System;
using System.IO;

using Mileria.GXW3.WorkWindow.Program.Diagram.Creater;
using Mileria.GXW3.WorkWindow.Program.Sfc.Creater;

using System.Xml;
using System.Xml.Xsl;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCOpenXMLConverter
{
    public class PLCOpenXMLConverter : IPLCOpenXMLConverter, Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        #region memberVals

        //Implements IVersionable
        /// <summary>インターフェースバージョン</summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(1, 0, 100, 0);
        /// <summary>最小対応バージョン</summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1,-1,-1,-1);
        /// <summary>最大対応バージョン</summary>
        protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version(-1,-1,-1,-1);

        //Common settings
        protected const string PlcOpenScheme = "http://www.plcopen.org/xml/tc6_0201";
        protected const float ImportScaling = 1.0f;

        /// <summary>
        /// The first template copies every attribute and node unchanged; the second matches width
        /// and height attributes and emits nothing, so for example &lt;a width='3' x='1'/&gt;
        /// becomes &lt;a x='1'/&gt;.
        /// </summary>
        protected const string XslStyleSheet =
@"<?xml version='1.0' encoding='utf-8'?><xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:output method='xml' encoding='UTF-8' indent='no'/><xsl:template match='@*|node()'><xsl:copy><xsl:apply-templates select='@*|node()'/></xsl:copy></xsl:template>" +
@"<xsl:template match='@width|@height'></xsl:template></xsl:stylesheet>";

        #endregion

        #region IVersionable プロパティ
        public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
        {
            get { return _instVersion; }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
        {
            get { return _minAppVersion; }
        }

        public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
        {
            get { return  _maxAppVersion; }
        }

        #endregion

        /// <summary>
        /// Returns false only when Normalize reports failure; xml is passed straight through by
        /// ref, so whatever Normalize writes to it reaches the caller even then.
        /// </summary>
        public bool ConvertToDiagramBody(ref string xml, string componentsFolderPath, ulong elementID)
        {
            try
            {
                using (DiagramComponentCreater creater = new DiagramComponentCreater(componentsFolderPath))
                {
                    using (IXmlNomalizer normalizer = creater.CreateXmlNomalizer(elementID))
                    {
                        if (false == normalizer.Normalize(ref xml, true, false, false, false))
                        {
                            return false;
                        }
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                // OutOfMemoryException and every other exception are rethrown unchanged, so this
                // method never turns an exception into a false result.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            
            return true;
        }


        private bool TrimGarbage(ref string xml)
        {
			try
            {
                // The stylesheet is parsed and compiled again on each call rather than shared
                // across calls.
                XslCompiledTransform transform = new XslCompiledTransform();

                using (StringReader sr = new StringReader(XslStyleSheet))
                using (XmlTextReader xmlReader = new XmlTextReader(sr))
                {                 
                    transform.Load(xmlReader);
                }

                using (StringReader sr = new StringReader(xml))
                using (XmlTextReader xmlReader = new XmlTextReader(sr))
                using (StringWriter stringWriter = new StringWriter())
                using (XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter))
                {                  
                   // With no resolver, the reader does not fetch external resources such as DTDs
                   // referenced by the input.
                   xmlReader.XmlResolver = null;
                   transform.Transform(xmlReader, xmlWriter);
                   // Assigned only after the transform completes, so on any exception xml keeps
                   // its old value and false is returned.
                   xml = stringWriter.ToString();
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike ConvertToDiagramBody, the normalizer works on a copy, so the caller's xml stays
        /// untouched when Normalize fails or throws.
        /// </summary>
        public bool ConvertToSfcDiagramBody(ref string xml, string componentsFolderPath, ulong elementID)
        {
            string convertedXml = string.Copy(xml);
            try
            {
                using (SfcComponentCreater creater = new SfcComponentCreater(componentsFolderPath))
                {
                    using (IXmlNomalizer normalizer = creater.CreateXmlNomalizer(elementID))
                    {
                        if (false == normalizer.Normalize(ref convertedXml, true, false, false, false))
                        {
                            return false;
                        }
                    }
                }

                // Copied back only after Normalize succeeded and both the normalizer and the
                // creater were disposed.
                xml = convertedXml;
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

            return true;
        }
    }
}
