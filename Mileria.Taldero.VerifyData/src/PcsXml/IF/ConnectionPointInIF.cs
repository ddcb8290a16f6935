/*
 * Maps a connectionPointIn element as just its list of connections, which the parts read for their
 * referenced ids and their connection strings.
 */
using System.Collections.Generic;

namespace Mileria.Taldero.VerifyData.PcsXml.IF

{
    /// <summary>
    /// </summary> <see cref="">
    /// PCS(.DOC)データファイルのconnectionPointIn要素
    /// </see>
    public class ConnectionPointInIF : BaseIF  {

        [System.Xml.Serialization.XmlElement("connection")]
        public List<ConnectionIF> Connections { get; set; }
    }

}
