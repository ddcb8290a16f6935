/*
 * Base for diagram parts drawn as a text node, such as a text figure whose wording lives in an
 * SCText model object. InitializeNodeForText sets up the node. It applies the shading, then either
 * the temporary display or ChangeProperty, and on a reload it copies the stored text into the
 * node. ChangePropertyForText copies the fill, border and font properties from the SCObject onto
 * the node, and both ChangeProperty and UpdateNodeBySCObject route to it. In the other direction,
 * EventSink_PropertyChanged copies text typed into the node back to the SCText and queues the node
 * in the model's update collection.
 */
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    [System.Serializable()]
    public abstract class AbstractFXVPartsFigure : AbstractFXVPartsBizService
    {
        #region Constructor ...

        /// <overloader />
        public AbstractFXVPartsFigure()
        {
        }

        /// <overloader />
        protected AbstractFXVPartsFigure(AbstractFXVPartsFigure src) : base(src)
        {
        }

        #endregion

        #region Method ...

        /// <inheritdoc />
        public override string GetToolTipHint()
        {
            // The tooltip is the object name followed by the comment, and the trailing line break
            // is stripped from the joined string.
            StringBuilder buff = new StringBuilder();

            buff.Append(this.GetToolTipHintObjectName());
            buff.Append(this.GetToolTipHintComment());

            return this.DeleteEndOfLineParagraph(buff.ToString());
        }

        /// <inheritdoc/>
        public override void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            // 引数チェック
            if (evtArgs == null)
            {
                throw new System.ArgumentNullException();
            }

            // The base handler runs first, so the text write-back below happens after the shared
            // handling.
            base.EventSink_PropertyChanged(evtArgs);

            // インプレースエディタによるテキストの変更をモデルへ通知
            // 直接文字変更です
            if (evtArgs.PropertyName == Syncfusion.Windows.Forms.Diagram.DPN.Text &&
                !(evtArgs.NodeAffected is BaseText))
            {
                // A text edit on the node is written back only when the affected node is not a
                // BaseText, and it assumes the model object is an SCText and the shape is a
                // TextNode.
                SCText scText = this.PartsAttributes.GetObject() as SCText;
                TextNode node = base.ShapeNode as TextNode;

                scText.Text = node.Text;
                // A node not yet placed in a model has no Root, so its text is stored but no
                // update is queued.
                if (ShapeNode.Root != null)
                {
                    (this.ShapeNode.Root as BaseModel).UpdateNodeCollection.Add(ShapeNode);
                }
            }
        }

        /// <summary>
        /// ノードの初期化
        /// </summary>
        protected void InitializeNodeForText(bool isReLoad)
        {
            // The base initialization runs before the TextNode check, so a non-text shape fails
            // only after the base has run.
            base.InitializeNode(isReLoad);

            // 引数チェック

            if (!(this.ShapeNode is TextNode))
            {
                throw new System.InvalidOperationException();
            }

            TextNode node = (TextNode)this.ShapeNode;

            // このオブジェクトの色透明度を設定
            node.BackgroundStyle.ColorAlphaFactor = PartsAttributes.SpecificUnitInfo.ColorAlphaFactor;

            // 変更点の表示の設定
            // プロパティ情報が存在しない場合は暫定表示
            if (PartsAttributes.GetObject().PropertyInfoArray.Count == 0)
            {
                // An object with no property entries cannot feed ChangePropertyForText, which
                // throws when the font or fill entry is missing, so it gets the temporary display
                // instead.
                this.SetTemporaryDisplay();
            }
            else
            {
                this.ChangeProperty();
            }

            // テキストをセット
            if (isReLoad)
            {
                // The text is copied only on reload; a new node keeps whatever text it already
                // has.
                node.Text = ((SCText)this.PartsAttributes.GetObject()).Text;
            }
        }

        /// <summary>
        /// テキストのプロパティを変更する処理
        /// </summary>
        protected void ChangePropertyForText()
        {
            TextNode node = (TextNode)this.ShapeNode;
            SCObject scObject = this.PartsAttributes.GetObject();
            // Each property is looked up by its ID in the SCObject; a missing entry comes back
            // null through the as-casts.
            SCPropertyFont scFont = scObject.GetPropertyInfo(PropertyType.FontID) as SCPropertyFont;
            SCPropertyLine scLine = scObject.GetPropertyInfo(PropertyType.LineID) as SCPropertyLine;
            SCPropertyColor scColor = scObject.GetPropertyInfo(PropertyType.FillColorID) as SCPropertyColor; ;

            // A missing line property is replaced by a default solid black border 0.75 wide, so
            // only a missing font or fill colour reaches the throw below.
            if(scLine == null)
            {
                scLine = new SCPropertyLine();
                scLine.LineColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
                scLine.LineSize = 0.75F;
                scLine.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }

            if (scFont == null || scLine == null|| scColor == null)
            {
                throw new System.NullReferenceException();
            }

            // 背景の塗りつぶしの色
            node.BackgroundStyle.Color = scColor.FillColor;

            // 境界線の設定
            node.LineStyle.LineColor = scLine.LineColor;
            node.LineStyle.DashStyle = scLine.LineStyle;
            // The width is assigned while the unit is Display, and the unit is then set to the
            // data set's measure unit.
            node.LineStyle.MeasureUnit = MeasureUnits.Display;
            // A line size of 0 gives a 1-wide transparent border, so no outline shows; for
            // example, a size of 1.5 is used as the width as it stands.
            if (scLine.LineSize == 0)
            {
                node.LineStyle.LineWidth = 1;
                node.LineStyle.LineColor = System.Drawing.Color.Transparent;
            }
            else
            {
                node.LineStyle.LineWidth = scLine.LineSize;
            }
            node.LineStyle.MeasureUnit = PartsAttributes.DataManager.DataSet.MeasureUnit;

            // テキストの位置
            node.HorizontalAlignment = (System.Drawing.StringAlignment)scFont.Position;

            // フォントの色
            node.FontColorStyle.Color = scFont.FontColor;

            // When FontAttribute is false, the stored family, size and style are ignored and the
            // system default font is used, with its size taken in points.
            if (scFont.FontAttribute == false)
            {
                System.Drawing.Font font = Config.Data.DefaultSysFont.GetInstance().Font;

                // フォントの種類

                node.FontStyle.Family = font.Name;
                node.FontStyle.Size = font.SizeInPoints;

                // イタリック体かどうか
                node.FontStyle.Italic = font.Italic;

                // 太字かどうか
                node.FontStyle.Bold = font.Bold;

            }
            else
            {
                // フォントの種類
                node.FontStyle.Family = scFont.FontTypeName;
                // フォントのサイズ
                node.FontStyle.Size = scFont.FontSize;

                // イタリック体かどうか
                if ((scFont.FontStyle & SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_ITALIC) != 0)
                {
                    node.FontStyle.Italic = true;
                }
                else
                {
                    node.FontStyle.Italic = false;
                }

                // 太字かどうか
                if ((scFont.FontStyle & SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_BOLD) != 0)
                {
                    node.FontStyle.Bold = true;
                }
                else
                {
                    node.FontStyle.Bold = false;
                }
            }
        }

        /// <inheritdoc/>
        public override void ChangeProperty()
        {
            ChangePropertyForText();
        }

        /// <inheritdoc/>
        public override void UpdateNodeBySCObject()
        {
            ChangeProperty();
        }

        /// <inheritdoc/>
        public override void ChangeColor()
        {
        }

        /// <inheritdoc/>
        public override object Clone()
        {
            return null;
        }

        /// <inheritdoc/>
        protected override void Recovery(syroBex.Navigator.Config.MSFData.SCObject recoveryObject)
        {
        }

        #endregion
    }
}
