/*
 * Feeds a program structure diagram two program blocks, one using the other. It checks that
 * showing the root brings in the block it uses, and that the relation can be read back from the
 * used side. Block implements the data interface with fixed display values and settable layout
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram;
using Xunit;

namespace DockingWindows.Tests
{
    public class ProgramStructureTests
    {
        /// <summary>
        /// Label also serves as the tooltip. Location and Size are settable, and DstDatas holds the
        /// outgoing relations.
        /// </summary>
        private sealed class Block : IProgramStructureProgramBlockData
        {
            public Block(string label)
            {
                Label = label;
            }

            public bool IsEmpty { get { return false; } }
            public List<Tuple<IProgramStructureData, RelationType>> DstDatas { get; } = new List<Tuple<IProgramStructureData, RelationType>>();
            public string Label { get; set; }
            public Color LabelColor { get { return Color.Black; } }
            public string ToolTipText { get { return Label; } }
            public PointF Location { get; set; }
            public SizeF Size { get; set; }
            public Dictionary<string, object> UserDatas { get; } = new Dictionary<string, object>();
            public Bitmap Icon { get { return null; } }
            public string Title { get { return "PRG"; } }
            public Color TitleColor { get { return Color.Black; } }
            public string Comment { get { return string.Empty; } }
            public Color CommentColor { get { return Color.Black; } }
            public string CommentToolTipText { get { return string.Empty; } }
            public List<IProgramStructureData> Children { get; } = new List<IProgramStructureData>();
        }

        [Fact]
        public void ShowBuildsTheRootBlockAndTheBlocksItUses()
        {
            Block main = new Block("MAIN");
            Block sub = new Block("SUB");
            // This is the only link from MAIN to SUB; SUB is never passed to Show directly.
            main.DstDatas.Add(Tuple.Create((IProgramStructureData)sub, RelationType.Use));

            using (ProgramStructureDiagram window = new ProgramStructureDiagram())
            {
                // Initialize accepts null and succeeds.
                Assert.True(window.Initialize(null));
                // A null list is refused, so Show reports false.
                Assert.False(window.Show(null));
                Assert.True(window.Show(new List<IProgramStructureData> { main }));

                // Both blocks are listed, so SUB is reached by following MAIN's relations.
                List<IProgramStructureData> shown = window.GetAllDatas();
                Assert.Equal(2, shown.Count);
                Assert.Contains(main, shown);
                Assert.Contains(sub, shown);
                // Reads the relation backwards: the source of SUB is MAIN.
                Assert.Equal(new[] { main }, window.GetSrcBlockDatas(sub));
            }
        }
    }
}
