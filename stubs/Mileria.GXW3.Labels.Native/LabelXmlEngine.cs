// Stand-in for the maker's native label engine's label export: it writes the project's global and
// local label definitions as XML files into the folders it is given, and reads such files back
// into the label CSV (name, device, data type, bit size, class in hex, category). The definitions
// are those put here by whoever loads the project's labels, kept in the process.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Mileria.GXW3.Labels.Native
{
    public class LabelDefinition
    {
        public string Name;
        public string Device;
        public string DataType;
        public uint BitSize;
        public ushort LabelClass;
        public ushort Category;
        public bool Global;
    }

    public static class LabelXmlEngine
    {
        public const string FileName = "Labels.xml";
        private static readonly List<LabelDefinition> s_labels = new List<LabelDefinition>();

        public static void Put(IEnumerable<LabelDefinition> labels)
        {
            lock (s_labels)
            {
                s_labels.Clear();
                s_labels.AddRange(labels);
            }
        }

        /// <summary>Writes the global labels into globalFolder and the local ones into localFolder; returns how many.</summary>
        public static int Export(string globalFolder, string localFolder)
        {
            List<LabelDefinition> labels;
            lock (s_labels)
            {
                labels = s_labels.ToList();
            }
            Write(globalFolder, labels.Where(l => l.Global));
            Write(localFolder, labels.Where(l => !l.Global));
            return labels.Count;
        }

        /// <summary>Reads the label files of the folders into the CSV; returns how many labels it wrote.</summary>
        public static int Analyze(string globalFolder, string localFolder, string csvPath)
        {
            var lines = new List<string>();
            foreach (string folder in new[] { globalFolder, localFolder })
            {
                string path = Path.Combine(folder, FileName);
                if (!File.Exists(path))
                {
                    continue;
                }
                foreach (XElement e in XDocument.Load(path).Root.Elements("Label"))
                {
                    lines.Add(string.Join(",", (string)e.Attribute("Name"), (string)e.Attribute("Device"), (string)e.Attribute("DataType"),
                        (string)e.Attribute("BitSize"), (string)e.Attribute("Class"), (string)e.Attribute("Category")));
                }
            }
            File.WriteAllLines(csvPath, lines, Encoding.UTF8);
            return lines.Count;
        }

        private static void Write(string folder, IEnumerable<LabelDefinition> labels)
        {
            new XDocument(new XElement("Labels", labels.Select(l => new XElement("Label",
                new XAttribute("Name", l.Name ?? ""), new XAttribute("Device", l.Device ?? ""), new XAttribute("DataType", l.DataType ?? ""),
                new XAttribute("BitSize", l.BitSize.ToString(CultureInfo.InvariantCulture)), new XAttribute("Class", l.LabelClass.ToString("X", CultureInfo.InvariantCulture)),
                new XAttribute("Category", l.Category.ToString(CultureInfo.InvariantCulture))))))
                .Save(Path.Combine(folder, FileName));
        }
    }
}
