using System;
using System.IO;
using System.Text;
using Mileria.TextEditCtrl;
using PartsType = Mileria.GXW3.Utility.Managed.ClipboardFormat.PartsType;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    public partial class StEditorControl
    {
        /// <summary>
        /// Inserts a part dropped or pasted on the editor (CanDropData gave its type and record):
        /// an FB, function or instruction as its call template (language_QueryTemplate), any other
        /// part (device, label, structure ...) as its name. insert puts the text in place.
        /// </summary>
        private void DoDropData(uint partsType, byte[] partsData, Action<string> insert, bool isDragDrop)
        {
            string name = ReadPartsName(partsData);
            if (string.IsNullOrEmpty(name)) { return; }

            string text = name;
            if (partsType == PartsType.Fb || partsType == PartsType.Fun || partsType == PartsType.MLib || partsType == PartsType.SLib
                || partsType == PartsType.Unit_Fb || partsType == PartsType.Library_Fb || partsType == PartsType.Library_Fun
                || partsType == PartsType.Library_MotionControl_Fb || partsType == PartsType.Library_MotionControl_Fun)
            {
                var query = new QueryTemplateEventArgs(name);
                this.language_QueryTemplate(this, query);
                if (query.Found && !query.Error && !string.IsNullOrEmpty(query.Template))
                {
                    text = query.Template;
                }
            }
            insert(text);
        }

        /// <summary>The name an element id record carries (size, data type, element id, part count, then UTF-16 text); null when it holds none.</summary>
        private static string ReadPartsName(byte[] partsData)
        {
            const int nameOffset = sizeof(uint) * 3 + sizeof(ulong);
            if (partsData == null || partsData.Length <= nameOffset) { return null; }
            string text = Encoding.Unicode.GetString(partsData, nameOffset, partsData.Length - nameOffset);
            int end = text.IndexOf('\0');
            return end < 0 ? text : text.Substring(0, end);
        }
    }
}
