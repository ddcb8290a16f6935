/*
 * Drives a diagram node that shows a general unit as a bitmap with one connection port on its
 * bottom edge. InitializeNode builds the node in order: it loads the unit's default bitmap from
 * the data manager, creates the label and the port, applies colours and the image, then copies the
 * node's Z order into the object's draw order. SetImage chooses between the bitmap stored in the
 * document and the default one and decides whether a frame is drawn. ChangeProperty and
 * UpdateNodeBySCObject reapply that choice after edits or loading. Double-click and tooltip output
 * depend on the object's link file path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    [Serializable()]
    public class PartsGeneralUnit : BasePartsMachineSet
    {
		private Color FRAME_COLOR_BLACK = Color.Black;
		private Color FRAME_COLOR_TRANSPARENT = Color.Transparent;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PartsGeneralUnit() : base()
		{
		}
		/// <summary>
		/// コピーコンストラクタ(浅いコピー)
		/// </summary>
		/// <param name="src">コピー元となるオブジェクト</param>
		public PartsGeneralUnit(PartsGeneralUnit src) : base(src)
		{
		}
		/// <summary>
		/// シリアライズ用コンストラクタ
		/// </summary>
		/// <param name="info">シリアライズされた情報</param>
		/// <param name="context">コンテキスト情報の格納先</param>
		protected PartsGeneralUnit(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		///********************************************************///
		/// <summary>
		/// オブジェクトの複製を作成する
		/// </summary>
		/// <returns>新しいオブジェクト</returns>
		public override object Clone()
		{
			return new PartsGeneralUnit(this);
		}
		/// <summary>
		/// Parts化
		/// </summary>
		/// <param name="isReLoad">再描画フラグ</param>
		public override void InitializeNode(bool isReLoad)
		{
			// IsReLoad stays set through the base setup, ChangeColor and SetImage, and is cleared
			// only once they have run.
			this.IsReLoad = isReLoad;

			base.InitializeNode(isReLoad);

			if (! (this.ShapeNode is BaseBitmap))
			{
				throw new System.InvalidOperationException();
			}

			AbstractDataManager dataManager = this.PartsAttributes.DataManager;
			AbstractUnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo;
			SCGeneralUnit generalUnit = (this.PartsAttributes.GetObject() as SCGeneralUnit);
			UnitInfo u = (this.PartsAttributes.SpecificUnitInfo as UnitInfo);

			// Bitmap部品データをセットする

			BaseBitmapImage bitmap = (this.ShapeNode as BaseBitmapImage);
			bitmap.IsRenderHighQuality = true;	// 高画質描画有効
			ShapeNode.DrawPorts = true;
			// The default bitmap must exist before SetImage runs, because SetImage falls back on
			// it when the document holds no bitmap and compares against it to decide on the frame.
			generalUnit.DefaultBitmap = dataManager.GetBitmap(unitInfo.BitmapNo);

			// ラベル文字列作成（この時点ではユニットが関連づけられていないのでここで行う）
			CreateUnitLabelstring();

			// 接続情報を設定する
			CreateConnectionPointLayout();
			
			//	ユニット表示欄については図形化モードに関係なく座ツールで編集可能とする
			ChangeColor();	
			SetImage();
			this.IsReLoad = false;

			// The bitmap is re-checked here because the guard above tests BaseBitmap, while this
			// cast is to BaseBitmapImage.
			if(bitmap != null && u != null)
			{
				bitmap.SetDisplayInfo(u.UnitDispPadding,
									  u.UnitDispFontOrientation,
									  u.UnitDispFontColor);
			}
			((IBaseShapeIF)base.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = base.ShapeNode.ZOrder;
		}

		public override ActionType GetDoubleClickAction(ref string objInfo, ref uint uiPackageType)
		{
			ActionType action = ActionType.ACTTYPE_NONE;

			// Both outputs are reset first, so a caller sees null and 0 whenever there is no link.
			objInfo = null;
			uiPackageType = 0;

			String stmPath;
			LinkFilePath retVal = GetPropertyLinkFilePath(out stmPath);	// リンクファイルパス取得
			// Any link kind other than None, whether import or reference, makes a double-click
			// open the stored path.
			if (retVal != LinkFilePath.None)
			{
				// リンクファイルが存在する場合は、
				// リンクデータを開く
				action = ActionType.ACTTYPE_LINK;
				objInfo = stmPath;
			}
			return action;
		}
		
		public override String GetToolTipHint()
		{
			StringBuilder buf = new StringBuilder();
			String stmPath;

			buf.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
			buf.Append(MSGResources.IDS_ALL_PARAGRAPH);
            buf.Append(this.PartsAttributes.GetObject().ObjectName);
			buf.Append(GetObjectID());
			buf.Append(MSGResources.IDS_ALL_PARAGRAPH);

			// リンクファイル情報
			LinkFilePath result = GetPropertyLinkFilePath(out stmPath);
			// An import link adds only the import-true lines. A reference link adds the file name
			// and import-false lines, but only when its path is not empty; a reference with an
			// empty path adds nothing here.
			if (result != LinkFilePath.None)
			{
				if (result == LinkFilePath.Import)
				{
					buf.Append(MSGResources.IDS_TOOLTIP_IMPORT);
					buf.Append(MSGResources.IDS_ALL_PARAGRAPH);

					buf.Append(MSGResources.IDS_TOOLTIP_IMPORT_TRUE);
					buf.Append(MSGResources.IDS_ALL_PARAGRAPH);
				}
				else if (result == LinkFilePath.Reference && stmPath != String.Empty)
				{
					buf.Append(MSGResources.IDS_TOOLTIP_LINKFILENAME);
					buf.Append(MSGResources.IDS_ALL_PARAGRAPH);

					buf.Append(stmPath);
					buf.Append(MSGResources.IDS_ALL_PARAGRAPH);

					buf.Append(MSGResources.IDS_TOOLTIP_IMPORT);
					buf.Append(MSGResources.IDS_ALL_PARAGRAPH);

					buf.Append(MSGResources.IDS_TOOLTIP_IMPORT_FALSE);
					buf.Append(MSGResources.IDS_ALL_PARAGRAPH);
				}
			}

			// ツールヒント情報
			buf.Append(GetToolTipHintComment());
			// Every section ends with a paragraph separator, so the finished text is passed
			// through DeleteEndOfLineParagraph.
			return DeleteEndOfLineParagraph(buf.ToString());
		}
		/// <summary>
		/// プロパティ編集後に ShapeNode,Port に対しプロパティを反映する
		/// </summary>

		public override void ChangeProperty()
		{
			this.SetImage();
			// The label is rebuilt after the image so that changes to the unit display text made
			// in the property editor take effect.
			CreateUnitLabelstring();// プロパティでユニット表示文字が変更された場合
		}
		/// <summary>
		/// 図形化モードの画像を設定する
		/// </summary>
		public override void SetImage()
		{
			SCObject o=PartsAttributes.GetObject();
			// The remaining steps run only for bitmap-backed objects; for any other object the
			// node is left unchanged.
			if(o is SCBitmap)
			{
				SCGeneralUnit g=(SCGeneralUnit)this.PartsAttributes.GetObject();
				BaseBitmap bitmap = (ShapeNode as BaseBitmap);
				if(g.Bitmap!=null)
				{
					//Bitmapが登録されている場合は、文書に格納されているBitmapをノードに設定する。
					Bitmap b=g.Bitmap;
					if (b != null)
					{
						// The node receives a clone, so the node and the document do not share one
						// Bitmap instance.
						bitmap.FigureModeImage = (Image)b.Clone();
					}

					bitmap.LineStyle.LineColor=FRAME_COLOR_BLACK;
				}
				else
				{
					//Bitmapが存在しない(新規ユニットの場合等)は、デフォルトのBitmapをノードに設定する。
					bitmap.FigureModeImage=g.DefaultBitmap;
					bitmap.LineStyle.LineColor=FRAME_COLOR_TRANSPARENT;
				}

				// ユニット表示欄の設定を行う
				UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
				AbstractDataManager dataManager = this.PartsAttributes.DataManager;

				// Both are required to build the text-mode image, so their absence is treated as
				// an error.
				if( unitInfo == null || dataManager == null )
				{
					throw new System.NullReferenceException();
				}

				bitmap.TextModeImage = dataManager.GetBitmap(unitInfo.UnitDispBitmapNo);
				bitmap.IsTextMode = dataManager.CanUnitDispay;
				
				base.ShapeNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
				// This is a reference comparison. A stored bitmap is always cloned above, so it
				// never equals DefaultBitmap, and the frame is hidden only for the default image
				// or in text mode. Example: a stored bitmap with text mode off gives a 1-pixel
				// black frame.
				if ((bitmap.FigureModeImage == g.DefaultBitmap) || bitmap.IsTextMode) // デフォルトBitmap=プログラムでビットマップを作成した場合 表示欄を含めて枠線は隠す
				{
					base.ShapeNode.LineStyle.LineWidth = 0f;
					base.ShapeNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_TRANSPARENT;
				}
				else
				{
					base.ShapeNode.LineStyle.LineWidth = 1f;
					base.ShapeNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
				}
			}
		}

		public override void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
		{
			// The base resize runs first so that the port offsets below use the new bounding
			// width.
			base.EventSink_SizeChanged(evtArgs);
			// 接続ポイントの配置変更
			SetConnectionPointLayout();
		}

		public override void UpdateNodeBySCObject()
		{
			// 前回保存時、トラブルを起こした不具合の対策
			SCGeneralUnit generalUnit = (this.PartsAttributes.GetObject() as SCGeneralUnit);
			// A unit saved without a default bitmap gets one rebuilt from its BitmapNo, because
			// ChangeProperty → SetImage may assign it to the node.
			if (generalUnit.DefaultBitmap == null)
			{
				// ビットマップが作られないまま保存されていたら１つ作っておく
				AbstractDataManager dataManager = this.PartsAttributes.DataManager;
				AbstractUnitInfo unitInfo  = this.PartsAttributes.SpecificUnitInfo;
				generalUnit.DefaultBitmap = dataManager.GetBitmap(unitInfo.BitmapNo);
			}
			this.ChangeProperty();
			ChangeColor();
		}

		public override void ImageSizeBySCObject()
		{
			SCObject obj = this.PartsAttributes.GetObject();
			if (obj == null)
			{
				throw new System.NullReferenceException();
			}
			if (!(obj is SCGeneralUnit))
			{
				throw new System.NotImplementedException();
			}
			// The bounding box is resized only when the node and the object sizes differ, so equal
			// sizes cost nothing.
			if (this.ShapeNode.Size != obj.ObjectSize)	    // ノードのサイズが画像と食い違う場合
			{
				base.SetSize(this.ShapeNode.Size, obj.ObjectSize);			// Imageのサイズに合わせてBoundingBoxのサイズを変換する。
			}
		}
		
		/// <summary>
		/// Objectが追加された後に、追加した図形に対して挿入後に行うべきActionを取得します
		/// </summary>
		/// <param name="type">挿入タイプ</param>
		/// <returns>挿入タイプに対応するActionを返します</returns>
		public override ActionType GetInsertAction(InsertType type)
		{
			// This placeholder is overwritten on every path that gets past the enum check.
			ActionType actionType = (ActionType)(-1);

			// 入力引数チェック
			if (! Enum.IsDefined(typeof(InsertType), type))
			{
				// Values outside InsertType are rejected before any action is chosen.
				throw new InvalidEnumArgumentException();
			}

			// 入力が0(新規)
			if(type == InsertType.New)
			{
				// USERの設定が通常なら、
				if (OptionInfo.ShowNewGeneralUnitMessage)
				{
					actionType = ActionType.ACTTYPE_NEWUNIT_MSG;	// USERに新規ユニットのメッセージを出力するAction
				}
				else
				{
					actionType = ActionType.ACTTYPE_NONE;
				}
			}
			else
			{
				actionType = ActionType.ACTTYPE_NONE;
			}

			return actionType;
		}

		/// <summary>
		/// 接続ポイントを作成する
		/// </summary>
		private void CreateConnectionPointLayout()
		{
			BaseBitmap bitmap = (ShapeNode as BaseBitmap);

			if (bitmap != null)
			{
				List<ConnectionPointLayout> list = new  List<ConnectionPointLayout>();

				// 底辺
				ConnectionPointLayout bottomLayout = new ConnectionPointLayout();
				bottomLayout.PositionType = Position.LowerMiddle;
				// The single port sits at the bottom centre, 8 units from the edge. Example: a
				// width of 120 gives an offset of (60, 8). It accepts at most one connection.
				float xLower = ShapeNode.BoundingRectangle.Size.Width / 2;
				float yLower = 8f;
				bottomLayout.Offset = new SizeF(xLower, yLower);
				bottomLayout.ConnectionsLimit = 1;
				list.Add(bottomLayout);

				bitmap.CreateConnections(list);
			}
		}

		/// <summary>
		/// 接続ポイントのレイアウトを再設定する
		/// </summary>
		private void SetConnectionPointLayout()
		{
			// Each port is moved back to the bottom centre for the current width; this matches the
			// layout that CreateConnectionPointLayout creates.
			foreach (AnchoringPrimitive port in ShapeNode.Ports)
			{
				// 下辺にあるポイントの配置を調整する
				float xLower = ShapeNode.BoundingRectangle.Size.Width / 2;
				float yLower = 8f;
				port.OffsetX = xLower;
				port.OffsetY = yLower;
			}
		}

		public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
			ConnectPointType result = base.GetConnectPointType(port);

			Node node = ((AnchoringPrimitive)port).Container as Node;
			// The port's position in the node's Ports list selects its entry in the
			// MODULE_CONNECT_POINT property's type array.
			int portIndex = node.Ports.IndexOf(port);
			IBaseShapeIF ibaseShape = node as IBaseShapeIF;
            SCPropertyConnectionPoint propertyConnectionPoint = ibaseShape.BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.MODULE_CONNECT_POINT) as SCPropertyConnectionPoint;

			// Without that property, or with an index outside the array, the base class result is
			// kept. Example: port index 0 with an empty array returns the base type.
			if (propertyConnectionPoint != null && portIndex >= 0 && portIndex < propertyConnectionPoint.ConnectionTypeArray.Count)
			{
				result = propertyConnectionPoint.ConnectionTypeArray[portIndex];
			}

            return result;
        }
	}
}
