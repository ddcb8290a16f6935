using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Linq;

namespace Mileria.GXW3.Utility.Managed.AxisParameter
{
    /// <summary>Result of parsing a controller's instance information file.</summary>
    public enum ParserErrorCode
    {
        PERR_OK = 0,
        /// <summary>The file is JSON but not an instance list (its root is no array).</summary>
        PERR_NG_DATA_FILE_INVALID,
        /// <summary>The file is not JSON, or an instance in it lacks a field or has a wrong value.</summary>
        PERR_NG_DATA_INVALID,
    }

    /// <summary>One instance of the controller's instance information file.</summary>
    public class InstanceJsonInfo
    {
        public ushort wObjectType;
        public string szInstanceName;
        public ushort wInstanceNo;
        public bool bShare;
        /// <summary>Head device of the public area: device code in bits 32-39, address in bits 0-31 (0: none).</summary>
        public ulong ullHeadDevicePublic;
        /// <summary>Head device of the private area, laid out as the public one.</summary>
        public ulong ullHeadDevicePrivate;

        public bool HasDevice(bool bPublic)
        {
            return (bPublic ? ullHeadDevicePublic : ullHeadDevicePrivate) != 0;
        }
    }

    public partial class CInstanceJsonParserProxy
    {
        /// <summary>
        /// Parses the instance information file (UTF-8 JSON): an array of instances, each an object
        /// with ObjectType, InstanceName, InstanceNo, Share, HeadDevicePublic, HeadDevicePrivate;
        /// the instances come back by object type, in file order.
        /// </summary>
        public ParserErrorCode ParseInstanceJsonData(List<byte> aszJsonData, out Dictionary<UInt16, List<InstanceJsonInfo>> aInstanceJsonInfo)
        {
            aInstanceJsonInfo = new Dictionary<UInt16, List<InstanceJsonInfo>>();
            XElement root;
            try
            {
                using (XmlDictionaryReader reader = JsonReaderWriterFactory.CreateJsonReader(aszJsonData.ToArray(), XmlDictionaryReaderQuotas.Max))
                {
                    root = XElement.Load(reader);
                }
            }
            catch (XmlException)
            {
                return ParserErrorCode.PERR_NG_DATA_INVALID;
            }
            if ((string)root.Attribute("type") != "array")
            {
                return ParserErrorCode.PERR_NG_DATA_FILE_INVALID;
            }

            try
            {
                foreach (XElement item in root.Elements())
                {
                    InstanceJsonInfo info = new InstanceJsonInfo();
                    info.wObjectType = ushort.Parse(Field(item, "ObjectType"), CultureInfo.InvariantCulture);
                    info.szInstanceName = Field(item, "InstanceName");
                    info.wInstanceNo = ushort.Parse(Field(item, "InstanceNo"), CultureInfo.InvariantCulture);
                    info.bShare = bool.Parse(Field(item, "Share"));
                    info.ullHeadDevicePublic = ulong.Parse(Field(item, "HeadDevicePublic"), CultureInfo.InvariantCulture);
                    info.ullHeadDevicePrivate = ulong.Parse(Field(item, "HeadDevicePrivate"), CultureInfo.InvariantCulture);

                    List<InstanceJsonInfo> list;
                    if (!aInstanceJsonInfo.TryGetValue(info.wObjectType, out list))
                    {
                        list = new List<InstanceJsonInfo>();
                        aInstanceJsonInfo.Add(info.wObjectType, list);
                    }
                    list.Add(info);
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is KeyNotFoundException)
            {
                aInstanceJsonInfo.Clear();
                return ParserErrorCode.PERR_NG_DATA_INVALID;
            }
            return ParserErrorCode.PERR_OK;
        }

        private static string Field(XElement item, string name)
        {
            XElement field = item.Element(name);
            if (field == null)
            {
                throw new KeyNotFoundException(name);
            }
            return field.Value;
        }
    }
}
