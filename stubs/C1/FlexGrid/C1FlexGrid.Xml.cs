// Stand-in for the C1 FlexGrid grid control: saving the grid's cells to XML and reading them back
// (WriteXml/ReadXml), moving a row, and whether a cell is in the current selection.
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGrid
    {
        /// <summary>True when the cell lies in the range between the cursor cell and RowSel/ColSel.</summary>
        public bool IsCellSelected(int row, int col)
        {
            int r1 = Math.Min(Row, RowSel), r2 = Math.Max(Row, RowSel);
            int c1 = Math.Min(Col, ColSel), c2 = Math.Max(Col, ColSel);
            return row >= r1 && row <= r2 && col >= c1 && col <= c2;
        }

        /// <summary>Writes the row and column counts and every cell's value (as text).</summary>
        public void WriteXml(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings { CloseOutput = false };
            using (XmlWriter w = XmlWriter.Create(stream, settings))
            {
                w.WriteStartElement("C1FlexGrid");
                w.WriteAttributeString("Rows", Rows.Count.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("Cols", Cols.Count.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("FixedRows", Rows.Fixed.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("FixedCols", Cols.Fixed.ToString(CultureInfo.InvariantCulture));
                for (int r = 0; r < Rows.Count; r++)
                {
                    foreach (var cell in Rows[r].Data)
                    {
                        if (cell.Value == null) continue;
                        w.WriteStartElement("Cell");
                        w.WriteAttributeString("Row", r.ToString(CultureInfo.InvariantCulture));
                        w.WriteAttributeString("Col", cell.Key.ToString(CultureInfo.InvariantCulture));
                        w.WriteString(Convert.ToString(cell.Value, CultureInfo.InvariantCulture));
                        w.WriteEndElement();
                    }
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Replaces the grid's layout and cell values with those WriteXml wrote.</summary>
        public void ReadXml(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            Rows.Count = 0;
            Rows.Count = int.Parse(root.GetAttribute("Rows"), CultureInfo.InvariantCulture);
            Cols.Count = int.Parse(root.GetAttribute("Cols"), CultureInfo.InvariantCulture);
            Rows.Fixed = int.Parse(root.GetAttribute("FixedRows"), CultureInfo.InvariantCulture);
            Cols.Fixed = int.Parse(root.GetAttribute("FixedCols"), CultureInfo.InvariantCulture);
            foreach (XmlElement cell in root.GetElementsByTagName("Cell"))
            {
                int r = int.Parse(cell.GetAttribute("Row"), CultureInfo.InvariantCulture);
                int c = int.Parse(cell.GetAttribute("Col"), CultureInfo.InvariantCulture);
                Rows[r].Data[c] = cell.InnerText;
            }
            Invalidate();
        }
    }

    public partial class Row
    {
        /// <summary>Moves this row to the given index; the rows in between shift by one.</summary>
        public void Move(int indexNew)
        {
            Grid.Rows.Items.Remove(this);
            Grid.Rows.Items.Insert(indexNew, this);
            Grid.OnLayoutChanged();
        }
    }
}
