/*
 * Turns a diagram text node and its SCText model object into each other's mirror, and builds the
 * text node's tooltip. InitializeNodeForText runs the base InitializeNode first, then requires
 * that ShapeNode is a TextNode before copying transparency, properties and, on reload, the text
 * itself onto the node. ChangeProperty, ChangeColor and Recovery are empty here, so
 * UpdateNodeBySCObject and the property step of initialization do nothing unless a derived class
 * overrides ChangeProperty. ChangePropertyForText holds the fill, line and font mapping that such
 * an override can reuse. Edits go the other way through EventSink_PropertyChanged, which copies
 * the node's Text back into the model.
 */
using System;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// QnXPartsFigureに定義する共通のインターフェースを定義するBizService
	/// </summary>
	[Serializable()]
	public abstract class AbstractQnXPartsFigure : AbstractQnXPartsBizService
	{
		#region コンストラクタ

		/// <summary>
		/// 標準コンストラクタ
		/// </summary>
		public AbstractQnXPartsFigure()
			: base()
		{ }

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="src">コピー元オブジェクトのインスタンス</param>
		protected AbstractQnXPartsFigure( AbstractQnXPartsFigure src )
			: base( src )
		{ }

		#endregion


		#region Public メソッド

		/// <summary>
		/// ツールチップ表示に使用する文字列を返す
		/// </summary>
		/// <returns>ツールチップに表示する文字列</returns>
		public override string GetToolTipHint()
		{
			// The tooltip is the object-name caption, a paragraph break, the object's name
			// followed directly by its ID, another break, then the comment text.
			StringBuilder buf = new StringBuilder();
			buf.Append( MSGResources.IDS_TOOLTIP_OBJECTNAME );
			buf.Append( MSGResources.IDS_ALL_PARAGRAPH );
			buf.Append( this.PartsAttributes.GetObject().ObjectName );
			buf.Append( this.GetObjectID() );
			buf.Append( MSGResources.IDS_ALL_PARAGRAPH );
			buf.Append( GetToolTipHintComment() );
			
			// The joined text is passed through DeleteEndOfLineParagraph before it is returned, a
			// step the network tooltip does not take.
			return DeleteEndOfLineParagraph( buf.ToString() );
		}

		/// <summary>
		/// プロパティ変更イベント受信処理
		/// </summary>
		/// <param name="evtArgs">ノードのプロパティが変更された際の変更後プロパティパラメータオブジェクト</param>
		public override void EventSink_PropertyChanged( Syncfusion.Windows.Forms.Diagram.PropertyChangedEventArgs evtArgs )
		{
			// A null argument is rejected before the base handler runs, so the base never sees
			// null.
			if( evtArgs == null )
			{
				throw new ArgumentNullException();
			}

			base.EventSink_PropertyChanged( evtArgs );

			// Textの場合はこちら
			if( evtArgs.PropertyName == DPN.Text && !(evtArgs.NodeAffected is BaseText) )
			{
				// Only a Text change that does not come from a BaseText node copies the node's
				// text into the SCText model; other property changes leave the model untouched.
				SCText scTxt = this.PartsAttributes.GetObject() as SCText;
				TextNode srcTxt = this.ShapeNode as TextNode;
				scTxt.Text = srcTxt.Text;
				// The node is queued in the model's UpdateNodeCollection only when it is attached
				// to a root; a detached node still gets its text copied but is not queued.
				if( this.ShapeNode.Root != null )
				{
					((BaseModel)this.ShapeNode.Root).UpdateNodeCollection.Add( this.ShapeNode );
				}
			}

		}

		#endregion


		#region 内部でのみ使用するメソッド

		/// <summary>
		/// NodeにSCObjectを反映する。
		/// AbstractQnXPartsFigureで共通な処理を定義する。
		/// </summary>
		protected void InitializeNodeForText( bool isReLoad )
		{
			// ノードが持つBizインスタンスを登録する
			//----------------------------------------
			base.InitializeNode( isReLoad );

			// Everything below casts ShapeNode to TextNode, so any other node type stops here with
			// InvalidOperationException.
			if( !(this.ShapeNode is TextNode) )
			{
				// キャストできない場合は例外をスローして処理を抜ける
				throw new InvalidOperationException();
			}

			// Textのみに必要な設定
			TextNode srcTxt = this.ShapeNode as TextNode;

			//透過を反映する
			srcTxt.BackgroundStyle.ColorAlphaFactor = this.PartsAttributes.SpecificUnitInfo.ColorAlphaFactor;

			// プロパティを反映する
			if( this.PartsAttributes.GetObject().PropertyInfoArray.Count == 0 )
			{
				// プロパティを持っていなければ一時表示状態状態にする
				SetTemporaryDisplay();
			}
			else
			{
				// プロパティを持っていれば特性ファイルのプロパティを反映する
				ChangeProperty();
			}

			//ノードに各パーツ固有のタイプ属性を設定する
			//----------------------------------------
			if( isReLoad )
			{
				// On reload the node's text is replaced by the model's text; on a first load the
				// node keeps whatever text it already has.
				srcTxt.Text = ((syroBex.Navigator.Config.MSFData.SCText)this.PartsAttributes.GetObject()).Text;
			}
		}

		/// <summary>
		/// SCオブジェクトの設定に基づいてNodeの外観プロパティを変更する
		/// </summary>
		protected void ChangePropertyForText()
		{
			TextNode node = this.ShapeNode as TextNode;

			SCObject obj = PartsAttributes.GetObject();
			SCPropertyFont fontInfo = obj.GetPropertyInfo( PropertyType.EPROPERTYFONT ) as SCPropertyFont;
			SCPropertyLine lineInfo = obj.GetPropertyInfo( PropertyType.EPROPERTYLINE ) as SCPropertyLine;
			SCPropertyColor  colorInfo = obj.GetPropertyInfo( PropertyType.EPROPERTYCOLOR ) as SCPropertyColor;

			if (lineInfo == null)
			{
				//線設定がなければ仮で
				lineInfo = new SCPropertyLine();
				lineInfo.LineColor = System.Drawing.Color.FromArgb(255, 0, 0, 0);
				lineInfo.LineSize = 0.75f;
				lineInfo.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			}

			if( fontInfo == null || lineInfo == null || colorInfo == null)
			{
				throw new NullReferenceException();
			}

			// Textのみに必要な設定
			node.BackgroundStyle.Color = colorInfo.FillColor;

			//線
			node.LineStyle.LineColor = lineInfo.LineColor;
			node.LineStyle.DashStyle = lineInfo.LineStyle;
			// The width below is assigned while the unit is Display, and the unit is switched to
			// the data set's unit only afterwards, so moving these lines changes which unit the
			// width values are set under.
			node.LineStyle.MeasureUnit = MeasureUnits.Display;

			//線幅が0の場合は、透明色で1として見せる
			if( lineInfo.LineSize == 0 )
			{
				// A zero line width is drawn as a 1-wide transparent line rather than a zero-width
				// one.
				node.LineStyle.LineWidth = 1;
				node.LineStyle.LineColor = Color.Transparent;
			}
			else
			{
				node.LineStyle.LineWidth = lineInfo.LineSize;
			}

			node.LineStyle.MeasureUnit = PartsAttributes.DataManager.DataSet.MeasureUnit;

			//フォント
			node.HorizontalAlignment = (StringAlignment)fontInfo.Position;
			node.FontColorStyle.Color = fontInfo.FontColor;

			// When FontAttribute is false, the family, size, italic and bold come from the shared
			// DefaultSysFont instance, and the model's font name, size and style are ignored.
			if (!fontInfo.FontAttribute)
			{
				System.Drawing.Font f = DefaultSysFont.GetInstance().Font;
				node.FontStyle.Family = f.Name;
				node.FontStyle.Size = f.SizeInPoints;
				node.FontStyle.Italic = f.Italic;
				node.FontStyle.Bold = f.Bold;
			}
			else
			{
				node.FontStyle.Family = fontInfo.FontTypeName;
				node.FontStyle.Size = fontInfo.FontSize;
				// Italic and bold are separate bit tests on FontStyle, so a style value with both
				// flags set makes the node both italic and bold.
				if (((int)fontInfo.FontStyle & SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_ITALIC) != 0)
				{
					node.FontStyle.Italic = true;
				}
				else
				{
					node.FontStyle.Italic = false;
				}
				if (((int)fontInfo.FontStyle & SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_BOLD ) != 0)
				{
					node.FontStyle.Bold = true;
				}
				else
				{
					node.FontStyle.Bold = false;
				}
			}
		}

		/// <summary>
		/// 描画上の特性情報の反映処理
		/// </summary>
		public override void ChangeProperty()
		{ }

		/// <summary>
		/// ユニットの情報を変更して、Nodeに描画しているユニット情報も更新する
		/// 画面表示上の情報を更新する
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			//----------------------------------------
			// 各パーツ固有の属性反映処理
			//----------------------------------------
			this.ChangeProperty();
		}



		/// <summary>
		/// 色変更の反映処理
		/// </summary>
		public override void ChangeColor()
		{ }

		#endregion


		#region インタフェース : コピー/複製/復元

		/// <summary>
		/// コピー
		/// </summary>
		/// <returns>常にnull</returns>
		public override object Clone()
		{
			return null;
		}

		/// <summary>
		/// UnDo/ReDoコマンド用復元処理
		/// </summary>
		/// <param name="recoveryObject">デザイナ上の状態を反映する情報を持ったオブジェクト</param>
		protected override void Recovery( SCObject recoveryObject )
		{ }

		#endregion
	}

}
