using System;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// 表示タイプ定義
    /// </summary>
    public class DisplayTypeBinaryData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DisplayTypeBinaryData()
        {
			// Defaults: display type 1, data type 0, bit order 1, hex type 0, text type 4 and 256
			// points.
			this.DispType   = 1;
            this.DataType   = 0;
            this.BitOrderType = 1;
            this.HexType     = 0;

            this.TextType = 4;
            this.Points = 256;
        }

        /// <summary>
        /// Copies values field by field; src must not be null.
        /// </summary>
        public DisplayTypeBinaryData(DisplayTypeBinaryData src)
        {
            this.DispType = src.DispType;
            this.DataType = src.DataType;
            this.BitOrderType = src.BitOrderType;
            this.HexType = src.HexType;
            this.TextType = src.TextType;
            this.Points = src.Points;
        }

        /// <summary>
        /// Virtual so that subclasses can copy fields they add; it must stay in step with the copy
        /// constructor.
        /// </summary>
        public virtual void Copy(DisplayTypeBinaryData src)
        {
            this.DispType = src.DispType;
            this.DataType = src.DataType;
            this.BitOrderType = src.BitOrderType;
            this.HexType = src.HexType;
            this.TextType = src.TextType;
            this.Points = src.Points;
        }
        /// <summary>
        /// 表示タイプ
        /// </summary>
        public UInt16                         DispType { get; set; }
        /// <summary>
        /// データタイプ
        /// </summary>
        public UInt16                         DataType { get; set; }
        /// <summary>
        /// ビット順序
        /// </summary>
        public ushort BitOrderType { get; set; }
        /// <summary>
        /// 16進選択
        /// </summary>
        public ushort HexType { get; set; }
        /// <summary>
        /// テキストの基本的なタイプ
        /// </summary>
        public UInt16 TextType { get; set; }

        /// <summary>
        /// Points
        /// </summary>
        public UInt16 Points { get; set; }
    }
}
