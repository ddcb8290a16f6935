/*
 * Holds a part's position in several coordinate spaces. These are the XML x/y attributes
 * (Original), coordinates relative to the ladder's top-left (Local), coordinates relative to a
 * print base (Aligned), float drawing coordinates (X, Y) and grid-snapped sort keys. The calls
 * depend on order: CalcLocalPosition fills Local, SetAlignedPosition reads Local, and
 * CalcScalingPosition reads Aligned. SetSortKeyPosition reads only the Original values and the
 * size passed in, so it does not depend on the others.
 */
using System.Xml.Serialization;

namespace Mileria.Taldero.VerifyData.PcsXml.IF
{
	/// <summary>
	/// 位置情報
	/// </summary>
	public class PositionIF : BaseIF
	{
        #region 定数

        /// <summary>
        /// 基準位置算出用の定数を宣言
        /// </summary>
        // (グリッド幅の半分で算出するのだが、どうやって算出しているのかが不明なのでとりあえず固定で宣言)
        private const int SortGridSize = 5;
        #endregion

		#region プロパティ

        /// <summary>
        /// X座標位置
        /// </summary>
        [XmlAttribute("x")]
        public int OriginalX
        {
            get;
            set;
        }
        /// <summary>
        /// Y座標位置
        /// </summary>
        [XmlAttribute("y")]
        public int OriginalY
        {
            get; 
            set;
        }

        /// <summary>
        /// Local座標位置(Ldの左上を原点としたときの位置)
        /// </summary>
        [XmlIgnore]
        public int LocalX
        {
            get;
            set;
        }
        /// <summary>
        /// Local座標位置(Ldの左上を原点としたときの位置)
        /// </summary>
        [XmlIgnore]
        public int LocalY
        {
            get;
            set;
        }

        /// <summary>
        /// Aligned座標位置(印刷開始点を相対原点としたときの位置)
        /// </summary>
        [XmlIgnore]
        public int AlignedX
        {
            get;
            set;
        }
        /// <summary>
        /// Aligned座標位置(印刷開始点を相対原点としたときの位置)
        /// </summary>
        [XmlIgnore]
        public int AlignedY
        {
            get; 
            set;
        }

        /// <summary>
        /// 描画位置X
        /// </summary>
        [XmlIgnore]
        public float X { get; set; }

        /// <summary>
        /// 描画位置Y
        /// </summary>
        [XmlIgnore]
        public float Y { get; set; }

        /// <summary>
        /// ソートキーX座標位置
        /// </summary>
        [XmlIgnore]
        public int SortKeyX
        {
            get;
            set;
        }
        /// <summary>
        /// ソートキーY座標位置
        /// </summary>
        [XmlIgnore]
        public int SortKeyY
        {
            get; 
            set;
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// ローカル座標を算出します。
        /// </summary>
        /// <param name="offsetX">Ldの左上の座標X</param>
        /// <param name="offsetY">Ldの左上の座標Y</param>
        public void CalcLocalPosition(int offsetX, int offsetY)
        {
            // Original (120, 80) with offset (100, 60) gives Local (20, 20).
            LocalX = OriginalX - offsetX;
            LocalY = OriginalY - offsetY;
        }

        /// <summary>
        /// Alignedの座標をセットします。
        /// </summary>
        /// <param name="x">PrintBaseX</param>
        /// <param name="y">PrintBaseY</param>
        public void SetAlignedPosition(int x, int y)
        {
            // With Local (20, 20) and base (0, 30), Aligned becomes (20, 50). X and Y hold these
            // unscaled values until CalcScalingPosition overwrites them.
            AlignedX = LocalX + x;
            AlignedY = LocalY + y;

            // 描画時に矩形情報を参照している模様。値だけ入れておきます。
            X = AlignedX;
            Y = AlignedY;
        }

        /// <summary>
        /// 描画位置(表示倍率変更)
        /// </summary>
        /// <param name="scale">拡大率</param>
        public void CalcScalingPosition(float scale)
        {
            // The scale is always applied to Aligned, not to the current X/Y, so calls do not
            // compound. With AlignedX 20, scale 1.5 gives 30, and a later scale 2 gives 40, not
            // 60.
            X = AlignedX * scale;
            Y = AlignedY * scale;
        }

        /// <summary>
        /// ソートキー計算
        /// </summary>
        /// <param name="kind">基準位置を決める種類</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="gridSizeX">X軸のグリット幅 （指定しない場合はデフォルト値</param>
        /// <param name="gridSizeY">Y軸のグリット幅 （指定しない場合はデフォルト値</param>
        public void SetSortKeyPosition(SortKeyKind kind, int width, int height, int gridSizeX = SortGridSize, int gridSizeY = SortGridSize)
        {
            // Each key is rounded down to a multiple of the grid size by integer division and
            // multiplication. C# division truncates toward zero, so a negative coordinate such as
            // -3 with grid 5 becomes 0.
            switch (kind)
            {
                case SortKeyKind.Left:
                    // X snaps the left edge, and Y snaps the vertical midpoint. OriginalX 23,
                    // OriginalY 41 and height 10 with grid 5 give SortKeyX 20 and SortKeyY 46,
                    // snapped to 45.
                    SortKeyX = OriginalX / gridSizeX * gridSizeX;
                    SortKeyY = OriginalY + (height / 2);
                    SortKeyY = SortKeyY / gridSizeY * gridSizeY;
                    break;
                case SortKeyKind.HalfHeight:
                    // In this case both axes are offset by half the height, and the width argument
                    // is not used.
                    SortKeyX = OriginalX + (height / 2);
                    SortKeyX = SortKeyX / gridSizeX * gridSizeX;
                    SortKeyY = OriginalY + (height / 2);
                    SortKeyY = SortKeyY / gridSizeY * gridSizeY;
                    break;
                default:
                    // Center, and any value not handled above, offsets X by half the width.
                    // OriginalX 23 with width 14 gives 30, which stays 30 on a grid of 5.
                    SortKeyX = OriginalX + (width / 2);
                    SortKeyX = SortKeyX / gridSizeX * gridSizeX;
                    SortKeyY = OriginalY + (height / 2);
                    SortKeyY = SortKeyY / gridSizeY * gridSizeY;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// ソートキー作成の基準
        /// </summary>
        public enum SortKeyKind
        {
            /// <summary>中央</summary>
            Center,
            /// <summary>左上</summary>
            Left,
            /// <summary>高さの半分</summary>
            HalfHeight,
        };
    }
}
