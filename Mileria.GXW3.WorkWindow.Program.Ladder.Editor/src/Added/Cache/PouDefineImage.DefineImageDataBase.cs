// Written from its callers: the FB and function image caches the cell commands fill
// (Singleton<...>.Instance.CreatePouImageData before the FB/FUN selector opens) and PlatformAdapter
// reads back (GetPouImageData, sorted by name) for the selector's cards.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache
{
    public partial class PouDefineImage
    {
        /// <summary>
        /// POU定義画像データベース (定義IDごとの画像)
        /// </summary>
        public abstract class PouDefineImageDataBase
        {
            /// <summary>定義IDごとの画像データ</summary>
            private readonly Dictionary<ulong, PouDefineImageData> m_imageData = new Dictionary<ulong, PouDefineImageData>();

            /// <summary>
            /// 画像データを取得する
            /// </summary>
            /// <returns>定義IDごとの画像データ</returns>
            public Dictionary<ulong, PouDefineImageData> GetPouImageData()
            {
                // Returns the live dictionary itself, so a caller holding it sees the next
                // CreatePouImageData clear and refill it, and images it read earlier are disposed
                // by that call.
                return m_imageData;
            }

            /// <summary>
            /// 定義リストから画像データを作り直す
            /// </summary>
            /// <param name="cellWidth">セル幅</param>
            /// <param name="cellHeight">セル高さ</param>
            /// <param name="font">フォント</param>
            /// <param name="defines">POU定義リスト</param>
            public void CreatePouImageData(int cellWidth, int cellHeight, Font font, List<PouDefineData> defines)
            {
                // Disposes every image held from the previous build before the entries are
                // dropped, because each rebuild draws fresh bitmaps.
                foreach (PouDefineImageData old in m_imageData.Values)
                {
                    if (old.Image != null)
                    {
                        old.Image.Dispose();
                    }
                }
                m_imageData.Clear();
                // A null list leaves the database empty rather than keeping the old entries.
                if (defines == null)
                {
                    return;
                }
                foreach (PouDefineData define in defines)
                {
                    // Cell sizes are raised to at least 1 because DrawDefine multiplies them into
                    // the bitmap size, and Bitmap rejects a zero width or height.
                    Image image = DrawDefine(Math.Max(cellWidth, 1), Math.Max(cellHeight, 1), font, define);
                    // Entries are keyed by DataId, so a later define with the same DataId replaces
                    // the earlier entry.
                    m_imageData[define.DataId] = new PouDefineImageData(image, define.DataName, define.Title,
                        define.Ins.ToArray(), define.Outs.ToArray());
                }
            }

            /// <summary>
            /// 定義の画像を描く: 名前の下の枠に、左に入力、右に出力を1行ずつ並べる
            /// </summary>
            private static Image DrawDefine(int cellWidth, int cellHeight, Font font, PouDefineData define)
            {
                // With no inputs and no outputs, rows is 0 and the image is just the name row, one
                // cell high.
                int rows = Math.Max(define.Ins.Count, define.Outs.Count);
                int width = cellWidth * 3;
                // The extra cell row holds the name above the pin rows; for example, cellWidth 20,
                // cellHeight 16, 2 inputs and 3 outputs give rows 3 and a 60 by 64 bitmap.
                int height = cellHeight * (rows + 1);
                Bitmap bitmap = new Bitmap(width, height);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font drawFont = font != null ? (Font)font.Clone() : new Font(FontFamily.GenericSansSerif, 8f))
                {
                    g.Clear(Color.White);
                    // The box is inset half a cell on every side, so in the example it runs from x
                    // 10 to 50 and from y 8 to 56, leaving margins for the pin lines.
                    Rectangle box = new Rectangle(cellWidth / 2, cellHeight / 2, width - cellWidth, height - cellHeight);
                    g.DrawRectangle(Pens.Black, box);
                    StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                    // The name is centred in the top cell row over the box width, on top of the
                    // box's upper edge.
                    g.DrawString(define.DataName, drawFont, Brushes.Black, new RectangleF(box.Left, 0, box.Width, cellHeight), center);
                    StringFormat left = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
                    StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
                    for (int i = 0; i < rows; i++)
                    {
                        // Row i sits one cell below the name row; in the example, row 0 spans y 16
                        // to 32, and its pin line is drawn at y 24.
                        int y = cellHeight * (i + 1);
                        int mid = y + cellHeight / 2;
                        if (i < define.Ins.Count)
                        {
                            g.DrawLine(Pens.Black, 0, mid, box.Left, mid);
                            // Input pins run from the left image edge to the box, with the label
                            // left-aligned in the box's left half, inset 2 pixels.
                            g.DrawString(define.Ins[i], drawFont, Brushes.Black, new RectangleF(box.Left + 2, y, box.Width / 2, cellHeight), left);
                        }
                        if (i < define.Outs.Count)
                        {
                            g.DrawLine(Pens.Black, box.Right, mid, width, mid);
                            // Output pins run from the box to the right image edge, with the label
                            // right-aligned in the box's right half, 2 pixels short of the edge.
                            g.DrawString(define.Outs[i], drawFont, Brushes.Black, new RectangleF(box.Left + box.Width / 2, y, box.Width / 2 - 2, cellHeight), right);
                        }
                    }
                }
                return bitmap;
            }
        }

        /// <summary>
        /// FB定義画像データベース
        /// </summary>
        public class FBDefineImageDataBase : PouDefineImageDataBase
        {
        }

        /// <summary>
        /// FUNCTION定義画像データベース
        /// </summary>
        public class FunDefineImageDataBase : PouDefineImageDataBase
        {
        }
    }
}
