/*
 * Maps a file header's companyName, companyURL, productVersion and creationDateTime attributes as
 * raw strings. Nothing here parses them or builds comparison text from them.
 */
namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
    /// <summary>
    /// </summary> <see cref="">
    /// Docファイルに対応するオブジェクト　fileheaderデータを内包
    /// </see>
    public class FileHeaderIF : BaseIF
    {
        [System.Xml.Serialization.XmlAttribute("companyName")]
        public string CompanyName { get; set; }
        [System.Xml.Serialization.XmlAttribute("companyURL")]
        public string CompanyURL { get; set; }
        [System.Xml.Serialization.XmlAttribute("productVersion")]
        public string ProductVersion { get; set; }
        [System.Xml.Serialization.XmlAttribute("creationDateTime")]
        public string CreationDateTime { get; set; }
    }

}
