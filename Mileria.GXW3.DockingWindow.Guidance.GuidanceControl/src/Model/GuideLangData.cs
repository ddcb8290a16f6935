/*
 * Language string tables read from XML. GuideLangData holds one GuideStrings per language, each
 * mapping integer IDs to text. GetString resolves an ID in LangSetting's language and falls back
 * to the en-US table when that language or that ID is absent.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    [Serializable]
    public class GuideLangData
    {
        public GuideLangData()
        {
            // LangSetting is not serialized, so it starts as en-US and must be set by the caller
            // after loading to select another language.
            this.LangSetting = "en-US";
        }

        [XmlIgnore()]
        public string LangSetting { get; set; }

        [XmlElement("Strings")]
        public List<GuideStrings> Items { get; set; }

        /// <summary>
        /// Returns an empty string when neither table has the ID; if several tables share the
        /// setting's language, only the last one's lookup result counts.
        /// </summary>
        public string GetString(int id)
        {
            bool bRet = false;
            string value = String.Empty;
            GuideStrings defaultGuideStrings = null;

            foreach (GuideStrings item in this.Items)
            {
                if ("en-US" == item.Lang)
                {
                    defaultGuideStrings = item;
                }

                if (item.Lang == this.LangSetting)
                {
                    bRet = item.TryGetString(id, out value);
                }
            }

            if (!bRet)
            {
                if (defaultGuideStrings != null)
                {
                    bRet = defaultGuideStrings.TryGetString(id, out value);
                }
            }
            return value;
        }
    }

    [Serializable]
    public class GuideStrings
    {
        [XmlAttribute("Lang")]
        public string Lang { get; set; }

        [XmlElement("String")]
        public List<GuideString> Items { get; set; }

        public bool TryGetString(int id, out string ret)
        {
            bool bRet = false;
            ret = String.Empty;

            foreach (GuideString item in this.Items)
            {
                if (item.ID == id)
                {
                    bRet = true;
                    // Turns literal backslash-r, backslash-n and backslash-t sequences in the
                    // stored text into real control characters.
                    ret = item.Value.Replace("\\r", "\r").Replace("\\n", "\n").Replace("\\t", "\t");
                    break;
                }
            }
            return bRet;
        }
    }

    [Serializable]
    public class GuideString
    {
        [XmlAttribute("ID")]
        public int ID { get; set; }

        [XmlText()]
        public string Value { get; set; }
    }
}
