namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Diagram;
    using Label = Syncfusion.Windows.Forms.Diagram.Label;

    /// <summary>
    /// A rounded rectangle, with corner radius 5 in the given units, that carries one centred label
    /// filling the whole shape.
    /// </summary>
    internal class TextBlock : DataFlowRoundRect
    {
        private DataFlowLabel m_text;

        /// <summary>
        /// Diagram Node に割当てられた IData の Label プロパティを取得/設定します
        /// </summary>
        public string Text
        {
            get
            {
                return m_text.Text;
            }

            set
            {
                // イベント呼び出し（※OnPropertyChanging と OnPropertyChanged は同時に呼ばないと記されているが、今回はLabel位置の変更も含めて呼び出し）
                this.OnPropertyChanging(string.Empty, DPN.Text, value);
                m_text.Text = value;
                // The label is resized on every text change as well, because the block's size is
                // not yet final when the constructor runs.
                m_text.Size = this.Size;        // NOTE: 初期化時点での this.Size は正しい値となっていないため、ここで設定を行う
                this.OnPropertyChanged(string.Empty, DPN.Text);
            }
        }

        /// <summary>
        /// Diagram Node に割当てられた IData の LabelColor プロパティを取得/設定します
        /// </summary>
        public Color TextColor
        {
            get { return m_text.FontColorStyle.Color; }
            set { m_text.FontColorStyle.Color = value; }
        }

        /// <summary>
        /// Initializes a new instance of the TextBlock class.
        /// </summary>
        /// <param name="x">X 座標</param>
        /// <param name="y">Y 座標</param>
        /// <param name="width">幅</param>
        /// <param name="height">高さ</param>
        /// <param name="measureUnits">単位</param>
        public TextBlock(float x, float y, float width, float height, MeasureUnits measureUnits)
            : base(x, y, width, height, 5, measureUnits)
        {
            // The label starts empty at offset (0,0), with the block's bounding width as its
            // width.
            this.m_text = new DataFlowLabel(this, string.Empty, this.BoundingRectangle.Width, PointF.Empty, BlockConstants.FontName, BlockConstants.VariableFontSize);
            this.m_text.Size = this.Size;
            this.m_text.HorizontalAlignment = StringAlignment.Center;
            this.m_text.VerticalAlignment = StringAlignment.Center;
            // Adding the label to Labels is what makes it part of the node. The text is drawn only
            // once it is in this collection.
            this.Labels.Add(this.m_text);
        }
    }
}
