/*
 * Supplies shared behaviour for figure parts, chiefly text nodes: tooltip building, copying edited
 * text back into the stored SCText, and applying stored font, line and colour properties to a
 * TextNode. InitializeNodeForText runs base initialization, then either a temporary display or
 * ChangeProperty depending on whether any property info is stored, and on reload copies the stored
 * text into the node last. ChangePropertyForText maps the stored font, line and colour properties
 * onto the node's line, background and font styles.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// 図形オブジェクト生成クラス.
    /// </summary>
    [Serializable()]
    public abstract class BasePartsFigure : BasePartsBizService
    {
        #region //##### コンストラクタ #####

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public BasePartsFigure()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ.
        /// </summary>
        /// <param name="src">コピー元</param>
        public BasePartsFigure(BasePartsFigure src)
            : base(src)
        {
        }

        /// <summary>
        /// シリアライズするためのコンストラクタ.
        /// </summary>
        /// <param name="info">シリアライズ情報</param>
        /// <param name="context">ストリーミングコンテキスト</param>
        protected BasePartsFigure(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion //コンストブラクタ

        #region //##### インスタンスメソッド #####

        /// <summary>
        /// ツールチップテキスト.
        /// </summary>
        /// <returns></returns>
        public override String GetToolTipHint()
        {
            // The tooltip is the name label, a paragraph separator, the object name joined
            // directly to its ID, another separator and the comment text; the whole string then
            // passes through DeleteEndOfLineParagraph.
            StringBuilder sbToolTipMessage = new StringBuilder();
            sbToolTipMessage.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            sbToolTipMessage.Append(MSGResources.IDS_ALL_PARAGRAPH);

            sbToolTipMessage.Append(this.PartsAttributes.GetObject().ObjectName);

            sbToolTipMessage.Append(this.GetObjectID());
            sbToolTipMessage.Append(MSGResources.IDS_ALL_PARAGRAPH);

            sbToolTipMessage.Append(this.GetToolTipHintComment());

            return (this.DeleteEndOfLineParagraph(sbToolTipMessage.ToString()));
        }


        /// <summary>
        /// プロパティ変更時イベント.
        /// </summary>
        /// <param name="evtArgs">PropertyChangedEventArgs.</param>
        public override void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }
            base.EventSink_PropertyChanged(evtArgs);

            // Only text changes are copied, and only when the affected node is not a BaseText; the
            // stored object must be an SCText and the shape a TextNode for the copy.
            if (evtArgs.PropertyName == DPN.Text)
            {
                //テキストのドラッグでイベントが発生してしまう為.
                if ((!(evtArgs.NodeAffected is BaseText)))
                {
                    SCText scData = this.PartsAttributes.GetObject() as SCText;
                    TextNode textNode1 = this.ShapeNode as TextNode;
                    scData.Text = textNode1.Text;
                    // A node with no Root is not queued in UpdateNodeCollection, though the stored
                    // text is still updated.
                    if (this.ShapeNode.Root != null)
                    {
                        ((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add(this.ShapeNode);
                    }
                }
            }
        }

        /// <summary>
        /// コントロールの初期化処理.
        /// </summary>
        protected void InitializeNodeForText(bool isReLoad)
        {
            // Base initialization runs before the TextNode check, so a wrong shape type is
            // reported only after it.
            base.InitializeNode(isReLoad);

            if (!(this.ShapeNode is TextNode))
            {
                throw new InvalidOperationException();
            }
            TextNode myTemplateNode = this.ShapeNode as TextNode;

            myTemplateNode.BackgroundStyle.ColorAlphaFactor = this.PartsAttributes.SpecificUnitInfo.ColorAlphaFactor;


            // With no stored property info the node gets a temporary display instead of
            // ChangeProperty.
            if (this.PartsAttributes.GetObject().PropertyInfoArray.Count == 0)
            {
                this.SetTemporaryDisplay();
            }
            else
            {
                this.ChangeProperty();
            }

            //テキストデータの場合、再生成時はテキスト内容を更新する.
            if (isReLoad == true)
            {
                // Done after the property step so a reloaded node shows the stored text; on first
                // creation the node's text is left as is.
                myTemplateNode.Text = ((SCText)this.PartsAttributes.GetObject()).Text;
            }
        }

        /// <summary>
        /// 属性を変更.
        /// </summary>
        protected void ChangePropertyForText()
        {
            //テキスト.
            TextNode node1 = this.ShapeNode as TextNode;
            // Font and colour properties are required; a missing line property is replaced by a
            // default black, 0.75-wide solid line.
            SCObject scObject = this.PartsAttributes.GetObject();

            //フォント属性.
            SCPropertyFont scProperty1 = scObject.GetPropertyInfo(PropertyType.EPROPERTYFONT) as SCPropertyFont;
            //ライン属性.
            SCPropertyLine scProperty2 = scObject.GetPropertyInfo(PropertyType.EPROPERTYLINE) as SCPropertyLine;
            //色属性.
            SCPropertyColor scProperty3 = scObject.GetPropertyInfo(PropertyType.EPROPERTYCOLOR) as SCPropertyColor;

            // ライン情報のnullの時はデフォルトを設定.
            if(null == scProperty2){
                scProperty2 = new SCPropertyLine();
                scProperty2.LineColor = Color.FromArgb(255, 0, 0, 0);
                scProperty2.LineSize  = 0.75f;
                scProperty2.LineStyle = DashStyle.Solid;
            }

            // Only font or colour can still be null here, since a missing line property was filled
            // in above.
            if ((scProperty1 == null) || (scProperty2 == null) || (scProperty3 == null))
            {
                throw new NullReferenceException();
            }

            // "背景 <塗りつぶし色>"が設定されている場合、テキストに色を設定する.
            node1.BackgroundStyle.Color = scProperty3.FillColor;

            node1.LineStyle.LineColor = scProperty2.LineColor;
            node1.LineStyle.DashStyle = scProperty2.LineStyle;
            node1.LineStyle.MeasureUnit = Syncfusion.Windows.Forms.Diagram.MeasureUnits.Display;
            // A line size of 0 becomes a 1-wide transparent border, so no border is visible.
            if (scProperty2.LineSize == 0)
            {
                node1.LineStyle.LineWidth = 1;
                node1.LineStyle.LineColor = Color.Transparent;
            }
            else
            {
                node1.LineStyle.LineWidth = scProperty2.LineSize;
            }
            // The unit is switched to the data set's unit only after the width has been written
            // under the Display unit.
            node1.LineStyle.MeasureUnit = this.PartsAttributes.DataManager.DataSet.MeasureUnit;
            // The stored position is cast straight to StringAlignment, so its values must match
            // that enum.
            node1.HorizontalAlignment = (StringAlignment)scProperty1.Position;
            node1.FontColorStyle.Color = scProperty1.FontColor;

            // When FontAttribute is false the stored font fields are ignored and the system
            // default font supplies family, size, italic and bold.
            if (scProperty1.FontAttribute == false)
            {
                //フォントIDに対応する値がフォント設定ファイルに無い時
                //OSメニュー「コントロールパネル」－「システム」－「拡張」のタブで選択されているフォントで更新
                Font font = DefaultSysFont.GetInstance().Font;
                node1.FontStyle.Family = font.Name;
                node1.FontStyle.Size = font.SizeInPoints;
                node1.FontStyle.Italic = font.Italic;
                node1.FontStyle.Bold = font.Bold;
            }
            else
            {
                node1.FontStyle.Family = scProperty1.FontTypeName;
                node1.FontStyle.Size = scProperty1.FontSize;

                // FontStyle is tested bit by bit, so a value carrying both the italic and bold
                // bits makes the text both italic and bold.
                if ((scProperty1.FontStyle & SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_ITALIC) != 0)
                {
                    node1.FontStyle.Italic = true;
                }
                else
                {
                    node1.FontStyle.Italic = false;
                }

                if ((scProperty1.FontStyle & SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_BOLD) != 0)
                {
                    node1.FontStyle.Bold = true;
                }
                else
                {
                    node1.FontStyle.Bold = false;
                }
            }
        }

        /// <summary>
        /// Recovery has an empty body, so recovering a figure from an SCObject changes nothing
        /// here.
        /// </summary>
        protected override void Recovery(SCObject recoveryObject)
        {
        }

        #endregion //インスタンスメソッド
    }
}
