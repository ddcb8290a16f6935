using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.ProcessXml
{
    /// <summary>
    /// Applies an XSL stylesheet to XML, given as a file path or a string, and writes the result to
    /// the output path. The parameter list is passed by ref, so the implementation may change it.
    /// </summary>
    public interface IProcessXml
    {
        /// <summary>
        /// XSLファイルを適用しXMLの加工処理を行う。
        /// </summary>
        /// <param name="szXslFilePath">XSLファイルパス</param>
        /// <param name="szTargetFilePath">加工対象ファイルファイルパス</param>
        /// <param name="szOutputFilePath">出力ファイルファイルパス</param>
        /// <param name="szXMLStringToReadTaget">加工対象ストリング</param>
        /// <param name="stParameterList">パラメータ(attributeを指定する場合はstXmlNodeAttributeParam構造体を設定する)</param>
        /// <returns>成功：true 失敗：false</returns>
        bool ApplyStyleSheetToXml(string szXslFilePath, string szTargetFilePath, string szOutputFilePath, string szXMLStringToReadTaget, ref List<stXmlNodeAttributeParam> stParameterList);
    }

    /// <summary>
    /// XML属性用パラメータ構造体
    /// </summary>
    public struct stXmlNodeAttributeParam
    {
        /// <summary>
        /// 属性名
        /// </summary>
        public string szAttributeName;
        /// <summary>
        /// 属性NameSpace指定（未指定の場合はnullを設定する）
        /// </summary>
        public string szAttributeNamespace;
        /// <summary>
        /// 属性値名
        /// </summary>
        public string szAttributeValue;
    }
}
