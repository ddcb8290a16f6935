/*
 * Holds the business logic behind one diagram unit: its PartsAttributes (carrying the SCObject
 * data record and unit info), the Syncfusion Node drawn for it, its connection check results and a
 * base label. The diagram event handlers copy the node's size, pin point and label offset back
 * into the SCObject and queue the node in the root QnXModel's UpdateNodeCollection. Label text is
 * the object name plus an ID suffix from GetObjectID, which follows OptionInfo.ShowObjectID.
 * Helpers map between ConnectPointType, NetworkType, interface-kind strings and color indexes, and
 * find ports for auto-connect. Subclasses supply Clone, Recovery, tooltip, property and color
 * behaviour, and ShapeNode and PartsAttributes must be set before most members are used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	#region ユニットビジネスサービスの抽象クラス（AbstractQnXPartsBizService）

	/// <summary>
	/// ユニットビジネスサービスの抽象クラスです。
	/// </summary>
	[Serializable()]
	public abstract class AbstractQnXPartsBizService : IBaseSinglePartsBizService
	{
		#region フィールド定義

		/// <summary>枠の色</summary>
		private Color FRAME_COLOR = Color.Transparent;
		/// <summary>テキストボックス背景色</summary>
		private Color TEXTBOX_BACKGROUND_COLOR = Color.White;
		/// <summary>テキストボックス枠色</summary>
		private Color TEXTBOX_FRAME_COLOR = Color.Black;
		/// <summary>テキストボックスフォント色</summary>
		private Color TEXTBOX_FONT_COLOR = Color.Black;

		/// <summary>ユニットの形図</summary>
		private Node m_ShapeNode;

		/// <summary>パーツの属性クラス</summary>
		private PartsAttributes m_attribute;

		/// <summary>ユニットの接続状態</summary>
		private List<LogicalCheckResult> m_stConnection = new List<LogicalCheckResult>();

		/// <summary>ユニットのLabel文字列</summary>
		private string m_strLabelString = string.Empty;

		/// <summary>コネクタ毎の接続エラー情報</summary>
		private Dictionary<int, LogicalCheckResult> m_ConnectionErrorDic = new Dictionary<int, LogicalCheckResult>();

		/// <summary>コネクタポイントのプロパティ配列</summary>
		private List<ConnectionPointProperty> m_cConnectionPointPropertyArray;

		#endregion

		#region コンストラクタ定義

		/// <summary>
		/// 無引数のコンストラクタです。
		/// </summary>
		protected AbstractQnXPartsBizService()
		{
			// Both ShapeNode and PartsAttributes start null and must be assigned before
			// InitializeNode or any member that reads the SCObject, DataManager or unit info;
			// ConnectionPointPropertyArray stays null. The list and dictionary assigned here give
			// each instance its own empty collections.
			m_ShapeNode = null;
			m_attribute = null;
			m_stConnection = new List<LogicalCheckResult>();
			m_strLabelString = string.Empty;
			m_ConnectionErrorDic = new Dictionary<int, LogicalCheckResult>();
		}

		/// <summary>
		/// コピーコンストラクタです。
		/// </summary>
		/// <param name="srcNode">コピー元のNode。</param>
		protected AbstractQnXPartsBizService(AbstractQnXPartsBizService srcNode)
		{
			// A null source, or a source whose attributes are null, throws ArgumentNullException,
			// so only a set-up service can be copied. The new instance keeps ShapeNode null and
			// gets an empty connection error dictionary from the field initializer, so the caller
			// has to attach a node.
			if (srcNode == null)
			{
				throw new ArgumentNullException();
			}
			if (null != srcNode.m_attribute)
			{
				// The copy holds the object returned by PartsAttributes.Clone, not the source's
				// reference. The field is set directly, so the snap-to-grid sync in the
				// PartsAttributes setter does not run; with ShapeNode still null it would have
				// nothing to update.
				m_attribute = (PartsAttributes)srcNode.m_attribute.Clone();
			}
			else
			{
				throw new ArgumentNullException();
			}
			// ConnectionInfo is virtual, so a subclass override of its setter runs here, during
			// base construction and before the subclass constructor body. The source's connection
			// results are not carried over.
			this.ConnectionInfo = new List<LogicalCheckResult>();
			// The field is read rather than LabelString, so the source's object ID suffix is not
			// stored into this copy's base label.
			m_strLabelString = srcNode.m_strLabelString;
		}

		#endregion

		#region プロパティ定義

		/// <summary>
		/// 計装管理のユニット形図のプロパティを取得・設定します。
		/// </summary>
		public List<ConnectionPointProperty> ConnectionPointPropertyArray
		{
			get
			{
				// Nothing in this class fills or serializes this list; it stays null until a
				// caller assigns it.
				return this.m_cConnectionPointPropertyArray;
			}
			set
			{
				this.m_cConnectionPointPropertyArray = value;
			}
		}

		/// <summary>
		/// <para>ユニットの形図を取得・設定します。</para>
		/// <para>当ビジネスサービスをCloneで複製する場合、本プロパティは複製しない</para>
		/// </summary>
		public Node ShapeNode
		{
			get
			{
				return this.m_ShapeNode;
			}
			set
			{
				// Assigning the node does not apply the unit's grid setting to it. The
				// PartsAttributes setter does that only when ShapeNode is already set, so when
				// both are assigned, assign ShapeNode first.
				this.m_ShapeNode = value;
			}
		}

		/// <summary>
		/// <para>ユニットのLabel文字列を取得・設定します。</para>
		/// </summary>
		public string LabelString
		{
			get
			{
				// The getter appends the GetObjectID suffix to the stored base label, so it needs
				// PartsAttributes and its SCObject. Example: base "Unit" with ShowObjectID on and
				// ObjectID 7 returns "Unit" + IDS_ALL_PERIOD + "7"; with ObjectID 0 it returns
				// "Unit".
				return this.m_strLabelString + this.GetObjectID();
			}
			set
			{
				// The setter stores the value as given. Writing back a value read from the getter
				// therefore puts the suffix into the base label, and the next read shows the ID
				// twice.
				this.m_strLabelString = value;
			}
		}

		/// <summary>
		/// <para>ユニットの属性クラスを取得・設定します。</para>
		/// </summary>
		public PartsAttributes PartsAttributes
		{
			get
			{
				return this.m_attribute;
			}
			set
			{
				this.m_attribute = value;
				// Snap is turned on only when both MoveGridgUnit and ResizeGridgUnit are true;
				// move true with resize false turns it off. A null value, or no node yet, leaves
				// the node's snap setting untouched.
				if (this.m_attribute != null && this.ShapeNode != null)
				{
					if (this.PartsAttributes.SpecificUnitInfo.MoveGridgUnit
						&& this.PartsAttributes.SpecificUnitInfo.ResizeGridgUnit)
					{
						// 形図のGrid機能をON
						this.ShapeNode.IsSnapToGrid = true;
					}
					else
					{
						// 形図のGrid機能をOFF
						this.ShapeNode.IsSnapToGrid = false;
					}
				}
			}
		}

		/// <summary>
		/// <para>形図性構造クラスを取得・設定します。</para>
		/// <para>サブクラスのみ使用。</para>
		/// </summary>
		public virtual List<LogicalCheckResult> ConnectionInfo
		{
			get
			{
				// The base stores whatever list it is given, including null. SerializeBizService
				// can also leave it null when the stored entry is null.
				return this.m_stConnection;
			}
			set
			{
				this.m_stConnection = value;
			}
		}

		/// <summary>
		/// <para>オプション情報(サブクラスのみ使用)を取得します。</para>
		/// <para>デフォルトオプションの情報</para>
		/// </summary>
		public OptionInfo OptionInfo
		{
			get
			{
				// Read through PartsAttributes.DataManager on each access with no null checks, so
				// both must be set.
				return this.PartsAttributes.DataManager.OptionInfo;
			}
		}

		/// <summary>
		/// <para>ユニットの形図ハンドルの色を取得します。</para>
		/// </summary>
		public ColorInfo SelectDrawHandleColor
		{
			get
			{
				// Looked up from the DataManager on every read with the SelectedShapeHandle index;
				// nothing is cached.
				return this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.SelectedShapeHandle);
			}
		}

		/// <summary>
		/// <para>ラベルのポジションを取得します。</para>
		/// <para>サブクラスのみ使用。</para>
		/// </summary>
		public LabelBaseType LabelPosition
		{
			get
			{
				// Like LabelOffset below, this reads SpecificUnitInfo on every access, so a change
				// to the unit info shows up at once.
				return this.PartsAttributes.SpecificUnitInfo.LabelBase; 
			}
		}

		/// <summary>
		/// <para>ラベルのマージンを取得します。</para>
		/// </summary>
		public float LabelOffset
		{
			get
			{
				return this.PartsAttributes.SpecificUnitInfo.LabelMargine;
			}
		}

		/// <summary>
		/// ブランチラインの種別を取得する。
		/// </summary>
		public virtual EBranchLineType BranchLineType
		{
			get
			{
				// The base unit always reports a normal branch line; a subclass overrides this to
				// report another type.
				return EBranchLineType.NormalType;
			}
		}

		/// <summary>
		/// コネクタの接続情報を取得・設定します。
		/// </summary>
		public virtual Dictionary<int, LogicalCheckResult> ConnectionErrors
		{
			get
			{
				// The setter replaces the whole dictionary. The dictionary is not carried over by
				// the copy constructor, CopyBizService or serialization.
				return this.m_ConnectionErrorDic;
			}
			set
			{
				this.m_ConnectionErrorDic = value;
			}
		}
		#endregion

		#region SC構造操作メソッドの抽象メソッド

		/// <summary>
		/// 指定したオブジェクトをMSF用の構造に変換します。
		/// </summary>
		/// <param name="recoverySCObject">変換元のオブジェクト。</param>
		protected abstract void Recovery(SCObject recoverySCObject);

		#endregion

		#region プロパティ定義

		/// <summary>
		/// <para>モデルを取得します。</para>
		/// </summary>
		public QnXModel Model
		{
			get
			{
				// Returns null when the node's Parent is not a QnXModel, and throws
				// NullReferenceException when ShapeNode is null.
				return this.ShapeNode.Parent as QnXModel;
			}
		}

		/// <summary>
		/// <para>複製可能を示す値を取得します。</para>
		/// </summary>
		public virtual bool CanCopy
		{
			get
			{
				// InitializeNode copies the same AllowCopy flag onto the node's CanClone, so both
				// agree after initialization unless a subclass overrides this.
				return PartsAttributes.SpecificUnitInfo.AllowCopy;
			}
		}
		#endregion

		#region メソッド定義(抽象メソッド)

		/// <summary>
		/// ユニットビジネスサービスの複製処理を行います。
		/// </summary>
		/// <returns>複製されたユニットビジネスサービス。</returns>
		public abstract object Clone();

		/// <summary>
		/// ユニットのBitmap,ツールチップ文字列にSCObjectの値をセットする。
		/// </summary>
		public abstract void UpdateNodeBySCObject();

		/// <summary>
		/// ツールチップの文字列を返却する。
		/// </summary>
		/// <returns>ツールチップの文字列</returns>
		public abstract string GetToolTipHint();

		/// <summary>
		/// ユニットの属性値変更を行います。
		/// </summary>
		public abstract void ChangeProperty();

		/// <summary>
		/// ユニットの色替を行う。
		/// </summary>
		public abstract void ChangeColor();
		#endregion

		#region メソッド定義(Serialize)

		/// <summary>
		/// 指定されたユニットビジネスサービスをコピーします。
		/// </summary>
		/// <param name="biz">コピー対象のユニットビジネスサービス。</param>
		protected void CopyBizService(AbstractQnXPartsBizService biz)
		{
			// A null service, or one without attributes, throws ArgumentNullException before
			// anything on this instance changes.
			if (null == biz)
			{
				throw new ArgumentNullException();
			}
			if (null == biz.PartsAttributes)
			{
				throw new ArgumentNullException();
			}
			// Unlike the copy constructor, this assigns through the PartsAttributes property. When
			// this instance already has a ShapeNode, the cloned unit info therefore also sets its
			// snap-to-grid state.
			this.PartsAttributes = (PartsAttributes)biz.PartsAttributes.Clone();
			this.ConnectionInfo = new List<LogicalCheckResult>();		//注意：パーツ情報を自分を参照していて循環参照するので新規に生成する
			// The source's base label, without its object ID suffix, becomes this object's base
			// label.
			this.m_strLabelString = biz.m_strLabelString;
		}

		/// <summary>
		/// 指定したSerializationInfoオブジェクトから値を読み込みます。
		/// </summary>
		/// <param name="info">追加する情報が格納されているSerializationInfo。</param>
		/// <param name="context">デシリアライゼーションの時点で追加される情報が格納されているStreamingContext。</param>
		protected void SerializeBizService(SerializationInfo info, StreamingContext context)
		{
			// Reads back what GetObjectData writes. Each missing entry falls back to a default
			// instead of failing, because SerializationInfo.GetValue throws SerializationException
			// for a name that is not present.
			if (null == info)
			{
				throw new ArgumentNullException();
			}

			// The names present in the stream are collected first, so each ContainsKey test below
			// can choose between reading an entry and using its default.
			Dictionary<string, object> dicInfo = new Dictionary<string, object>();
			// serializationデータが存在するのかをチェックするハッシュ表生成
			SerializationInfoEnumerator se = info.GetEnumerator();
			while (se.MoveNext())
			{
				SerializationEntry wse = (SerializationEntry)se.Current;
				if (!dicInfo.ContainsKey(wse.Name))
				{
					dicInfo.Add(wse.Name, wse.Value);
				}
			}

			// Without this entry the attributes are null, and most members of this class throw
			// until PartsAttributes is assigned again. The field is set directly, so no
			// snap-to-grid sync runs here.
			if (dicInfo.ContainsKey("PartsAttributes"))
			{
				this.m_attribute = info.GetValue("PartsAttributes", typeof(PartsAttributes)) as PartsAttributes;
			}
			else
			{
				this.m_attribute = null;
			}

			// A missing entry gives a fresh empty list rather than null.
			if (dicInfo.ContainsKey("ConnectionInfo"))
			{
				m_stConnection = info.GetValue("ConnectionInfo", typeof(List<LogicalCheckResult>)) as List<LogicalCheckResult>;
			}
			else
			{
				m_stConnection = new List<LogicalCheckResult>();
			}

			// A missing entry gives an empty base label.
			if (dicInfo.ContainsKey("LabelString"))
			{
				m_strLabelString = info.GetString("LabelString");
			}
			else
			{
				m_strLabelString = string.Empty;
			}
		}

		/// <summary>
		/// <para>MSF共通の値をSerializeする。</para>
		/// </summary>
		/// <param name="info">追加する情報が格納されているSerializationInfo。</param>
		/// <param name="context">デシリアライゼーションの時点で追加される情報が格納されているStreamingContext。</param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A null info throws ArgumentNullException. The three names written below must match
			// the strings SerializeBizService looks for. ShapeNode, ConnectionErrors and
			// ConnectionPointPropertyArray are not written, so they do not survive serialization.
			if (null == info)
			{
				throw new ArgumentNullException();
			}
			// The base label is saved without the object ID suffix, so reading it back restores
			// the same base label.
			info.AddValue("PartsAttributes", this.PartsAttributes);
			// Written through the virtual property, so a subclass override decides which list is
			// saved.
			info.AddValue("ConnectionInfo", this.ConnectionInfo);
			info.AddValue("LabelString", this.m_strLabelString);

			return;
		}
		#endregion

		#region メソッド定義(Event)

		/// <summary>
		/// <para>形図の初期設定を行います。</para>
		/// </summary>
		/// <param name="isReLoad">再読み込みか(False:通常の読み込み、True:再読み込み)</param>
		public virtual void InitializeNode(bool isReLoad)
		{
			// A missing PartsAttributes or ShapeNode throws ArgumentNullException before the node
			// is touched.
			if (null == this.PartsAttributes || null == this.ShapeNode)
			{
				throw new ArgumentNullException();
			}
			AbstractUnitInfo wUnitInfo = this.PartsAttributes.SpecificUnitInfo;
			AbstractDataManager wDataManager = this.PartsAttributes.DataManager;

			// SpecificUnitInfo is taken with an as cast, so it must be a QnXUnitInfo; any other
			// type yields null, and the first property copy below throws NullReferenceException.
			// The node must also implement IBaseShapeIF for the casts that follow.
			QnXUnitInfo wQnXUnitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;

			// 形図の複製等の許可状態を設定
			((IBaseShapeIF)this.ShapeNode).CanClone = wQnXUnitInfo.AllowCopy;
			((IBaseShapeIF)this.ShapeNode).ShowParam = wQnXUnitInfo.ParameterSetInfoShow;
			((IBaseShapeIF)this.ShapeNode).NeedCheckObjectCountOver = wQnXUnitInfo.ArrangementCheck;
			((IBaseShapeIF)this.ShapeNode).IsSnapToGridForMove = wQnXUnitInfo.MoveGridgUnit;
			((IBaseShapeIF)this.ShapeNode).CanDisplayHighlight = wQnXUnitInfo.Highlights;
			((IBaseShapeIF)this.ShapeNode).CanAutoConnect = wQnXUnitInfo.AutoConnect;
			((IBaseShapeIF)this.ShapeNode).MinimumSize = wQnXUnitInfo.MinimamSize;
			((IBaseShapeIF)this.ShapeNode).AspectRatio = wQnXUnitInfo.AspectRatioType;

			// SFC情報で指定された場合のみ、有効にする。
			this.ShapeNode.EnableCentralPort = wUnitInfo.EnableCentralPort;

			// 形図のリサイズ可能を設定。
			this.ShapeNode.EditStyle.AllowChangeHeight = wUnitInfo.AllowChanegHeight;
			// Height and width permissions come separately from the unit info. The next settings
			// hide the rotation handle and pin point but still allow rotation, and ports are not
			// drawn.
			this.ShapeNode.EditStyle.AllowChangeWidth = wUnitInfo.AllowChangeWidth;
			// 形図のRotate許可を設定。
			this.ShapeNode.EditStyle.HideRotationHandle = true;

			// 形図のPinPointを非表示にする。
			this.ShapeNode.EditStyle.HidePinPoint = true;

			// 形図の回転を許可
			this.ShapeNode.EditStyle.AllowRotate = true;

			// 単位系をピクセル
			this.ShapeNode.LineStyle.MeasureUnit = MeasureUnits.Pixel;

			// 接続を示すポイントを表示設定
			this.ShapeNode.DrawPorts = false;

			// 形図の枠線色を設定
			this.ShapeNode.LineStyle.LineColor = this.FRAME_COLOR;

			// 形図のSCObjectから座標、サイズを設定
			SCObject wSCObject = this.PartsAttributes.GetObject();
			// On a first load, the node's current pin point and size are copied into the SCObject
			// so the data follows the drawn shape, and the node is queued in the root model's
			// UpdateNodeCollection when it already sits in a tree. On reload, the SCObject keeps
			// its stored values and nothing is queued.
			if (false == isReLoad)
			{
				wSCObject.ObjectPoint = this.ShapeNode.PinPoint;
				wSCObject.ObjectSize = this.ShapeNode.Size;

				// 形図の初期更新を行う形図に追加
				if (this.ShapeNode.Root != null)
				{
					(this.ShapeNode.Root as QnXModel).UpdateNodeCollection.Add(this.ShapeNode);
				}
			}

			// ブランチラインを取得する
			Node wBranchLine = null;
			// The label text node is the pair of a parts shape. A node that does not implement
			// IBasePartsShapeIF has no pair, and the font step is skipped.
			IBasePartsShapeIF wBasePartsShapeIF = this.ShapeNode as IBasePartsShapeIF;
			if (null != wBasePartsShapeIF)
			{
				wBranchLine = wBasePartsShapeIF.Pair;
			}

			// ブランチラインのフォントを設定する
			if (null != wBranchLine)
			{
				// Only the font family is taken from the system default. The pair must be a
				// BaseText, since the as cast would otherwise give null and throw.
				Font wDefaultFont = DefaultSysFont.GetInstance().Font;
				(wBranchLine as BaseText).FontStyle.Family = wDefaultFont.Name;
			}
		}

		/// <summary>
		/// ユニットの挿入可能判定を行う。<BR />
		/// 挿入処理を行う場合には<see cref="Nullable"/><B>以外</B>を返却する。
		/// <br />
		/// 既に挿入中のユニットがある場合、そちらへの処置を返却する。
		/// </summary>
		/// <param name="type">挿入方法</param>
		/// <returns>可能の場合有効な値，不可能の場合<see cref="Nullable"/>を返す。</returns>
		public virtual ActionType GetInsertAction(InsertType type)
		{
			// The base unit returns Nullable, meaning insertion is not possible; subclasses
			// override this to allow it.
			return ActionType.Nullable;
		}


		/// <summary>
		/// ユニットダブルクリック時処理を行う。<BR />
		/// 処理無しの場合には{Null}  を返す。
		/// </summary>
		/// <param name="obj">引き渡し対象オブジェクト(OUT)</param>
		/// <param name="uiPackageType">パッケージのタイプ(OUT)</param>
		/// <returns>[OK] ダブルクリック時に対象オブジェクトを返却する。<BR />
		/// [NG] 実行不可那場合には{Null}を返却する。
		/// </returns>
		public virtual ActionType GetDoubleClickAction(ref string obj, ref UInt32 uiPackageType)
		{
			// The ref arguments are left unchanged, and Nullable reports that a double click does
			// nothing for the base unit.
			return ActionType.Nullable;
		}

		/// <summary>
		/// 新規作成からユニットを挿入時の追加処理を行います。<br />
		/// 処理無しの場合には{Null}  を返す。
		/// </summary>
		/// <returns>[OK] 追加処理の実施事項を返却する。<br />
		/// [NG] 実施事項がない場合には<see cref="ActionType.Nullable"/> を返却する。
		/// </returns>
		public virtual ActionType GetCreateProjectAction()
		{
			// The base unit has no extra step when a project is created.
			return ActionType.Nullable;
		}

		/// <summary>形図のDrawOrderを更新する</summary>
		public void SetOrder()
		{
			// Copies the node's current ZOrder into the SCObject's DrawOrder for this unit only;
			// SetDrawOrder renumbers all units instead.
			this.PartsAttributes.SCObject.DrawOrder = ShapeNode.ZOrder;
		}

		/// <summary>
		/// SCObject情報を復元する
		/// </summary>
		public virtual void RecoverySCObject()
		{
		}
		#endregion

		#region メソッド定義(ショートカットメニュー、キー対応)

		/// <summary>
		/// ショートカットメニュー情報を取得する
		/// </summary>
		/// <param name="menuID">メニューの種別ID</param>
		/// <returns>メニューの表示状態</returns>
		/// <exception cref="ArgumentOutOfRangeException">不正な<paramref name="menuID"/>を指定した場合にスローされます。</exception>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException">対象外の<paramref name="menuID"/>を指定した場合にスローされます。</exception>
		public virtual MenuStatus GetShortCutMenu(MenuKind menuID)
		{
			// ShortCutMenu情報取得
			if (!Enum.IsDefined(typeof(MenuKind), menuID))
			{
				// Values outside MenuKind throw ArgumentOutOfRangeException here. A defined value
				// missing from both case lists below reaches the default and throws
				// InvalidEnumArgumentException, so a new MenuKind member must be added to one of
				// the lists.
				throw new ArgumentOutOfRangeException();
			}
			MenuStatus wMenuStatus = MenuStatus.Disabled;

			switch (menuID)
			{
				case MenuKind.UndoUnit:
				case MenuKind.RedoUnit:
				case MenuKind.Cut:
				case MenuKind.Copy:
				case MenuKind.CopyContains:
				case MenuKind.Paste:
				case MenuKind.Delete:

				case MenuKind.GroupingUnit:
				case MenuKind.UnGroupingUnit:
				case MenuKind.AllSelect:

				case MenuKind.AllSame:
				case MenuKind.ForGroupSame:

				case MenuKind.ShapeDesign:
				case MenuKind.TransparentShapeDesign:
				case MenuKind.GridAlignMove:
				case MenuKind.GridAlignSize:
				case MenuKind.ObjectProperty:
					// Editing, grouping, select-all, same-setting, design, grid alignment and
					// object property entries are enabled in the base.
					wMenuStatus = MenuStatus.Enabled;
					break;

				case MenuKind.OpenUnit:
				case MenuKind.ParameterSetting:
				case MenuKind.ReadProfile:
				case MenuKind.ChangeUnit:
				case MenuKind.TopMost:
				case MenuKind.Bottom:
				case MenuKind.BringForward:
				case MenuKind.SendBackward:
				case MenuKind.AlignLeft:
				case MenuKind.AlignCenter:
				case MenuKind.AlignRight:
				case MenuKind.AlignTop:
				case MenuKind.AlignMiddle:
				case MenuKind.AlignBottom:
				case MenuKind.SpaceAcross:
				case MenuKind.SpaceDown:
				case MenuKind.SameWidth:
				case MenuKind.SameHeight:
				case MenuKind.SameSize:
				case MenuKind.AutoConnect:
				case MenuKind.InsertLabel:
				case MenuKind.Rename:
				case MenuKind.ShowComment:
				case MenuKind.LinkFileOpen:
				case MenuKind.LinkFileSetting:
				case MenuKind.NetworkSetting:
				case MenuKind.ConnectionCheck:
				case MenuKind.UnitDetail:
				case MenuKind.ModuleConfig:
				case MenuKind.ExportImage:
				case MenuKind.PrintSelection:
				case MenuKind.ZoomFit:
					// Opening, parameter, ordering, alignment, spacing, sizing, labeling, link,
					// network, check, export, print and zoom entries stay disabled in the base; a
					// subclass enables them by overriding this method.
					wMenuStatus = MenuStatus.Disabled;
					break;
				default:
					throw new System.ComponentModel.InvalidEnumArgumentException();
			}

			return wMenuStatus;
		}

		#endregion

		#region メソッド定義(サブクラスのみ使用)

		/// <summary>
		/// ユニットの削除対象となるNode一覧を取得する。
		/// </summary>
		/// <returns>削除対象Node一覧</returns>
		public virtual NodeCollection GetDeleteNodes()
		{
			// The result depends on the object type. A network base yields an empty collection,
			// and a network unit yields its shape and label pair. Any other type also yields the
			// connectors attached to its ports, with their own label pairs.
			NodeCollection wDeleteNodes = new NodeCollection();

			// A null SCObject throws ArgumentNullException before any node is collected.
			if (null == this.PartsAttributes.SCObject)
			{
				throw new System.ArgumentNullException();
			}

			if (this.PartsAttributes.SCObject.ObjectType != ObjectType.ENETWORKBASE)
			{
				// ユニット形図と対となる文字列Nodeを追加する
				wDeleteNodes.Add(this.ShapeNode);
				// When the shape has a label pair, the label is deleted together with it.
				Node wPair = this.ShapeNode is IBasePartsShapeIF ? (this.ShapeNode as IBasePartsShapeIF).Pair : null;
				if (null != wPair)
				{
					wDeleteNodes.Add(wPair);
				}

				// 削除対象となる線種Nodeを追加する
				if (this.PartsAttributes.SCObject.ObjectType != ObjectType.NETUNIT)
				{
					// Each connector found is added together with its label pair only when it
					// implements IBasePartsShapeIF; other connectors are left out.
					foreach (Node node in this.GetConnectionNodes())
					{
						IBasePartsShapeIF wIBranchPartsShapeIF = node as IBasePartsShapeIF;
						if (null != wIBranchPartsShapeIF)
						{
							wDeleteNodes.Add(node);
							if (wIBranchPartsShapeIF.Pair != null)
							{
								wDeleteNodes.Add(wIBranchPartsShapeIF.Pair);
							}
						}
					}
				}
			}

			return wDeleteNodes;
		}

		/// <summary>
		/// ユニットの削除処理で、一緒に削除される<see cref="Node"/>の一覧を取得する。ex) 線種Node
		/// </summary>
		/// <returns>一緒に削除される<see cref="Node"/>一覧</returns>
		public virtual NodeCollection GetConnectionNodes()
		{
			// A null ShapeNode throws ArgumentNullException. A node without ports or connections
			// returns an empty collection, never null.
			NodeCollection wConnectNodes = new NodeCollection();
			if (null == this.ShapeNode)
			{
				throw new ArgumentNullException();
			}

			foreach (ConnectionPoint wPort in this.ShapeNode.Ports)
			{
				foreach (EndPoint Endpt in wPort.Connections)
				{
					// Each end point's Container is the connector path it belongs to, and end
					// points without a container are skipped. No deduplication happens, so a
					// connector whose two ends both sit on this node's ports is added twice.
					PathNode pn = Endpt.Container;

					if (null != pn)
					{
						wConnectNodes.Add(pn);
					}
				}
			}

			return wConnectNodes;
		}

		#endregion

		#region メソッド定義(SyncFusionのEvent全て)

		/// <summary>
		/// <para>形図のプロパティ変更通知処理を実行する。</para>
		/// </summary>
		/// <param name="evtArgs">プロパティ変更時パラメータ。</param>
		public virtual void EventSink_PropertyChanged(PropertyChangedEventArgs evtArgs)
		{
			// A null argument throws ArgumentNullException. A Name change keeps the group names of
			// the shape and its label pair equal to the node name. A Text change on any BaseText
			// stores this unit's current label offset.
			if (null == evtArgs)
			{
				throw new ArgumentNullException();
			}
			if ((DPN.Name == evtArgs.PropertyName) && (this.ShapeNode is IBasePartsShapeIF))
			{
				// 形図のName属性が変更された場合に、Node名を最新化する
				IBasePartsShapeIF node = this.ShapeNode as IBasePartsShapeIF;
				// The group name follows the node name, so the shape and its label stay in the
				// same group after a rename.
				node.GroupName = this.ShapeNode.Name;

				if (null != node.Pair && node.Pair is BaseText)
				{
					(node.Pair as BaseText).GroupName = this.ShapeNode.Name;
				}
			}

			// The affected node is not compared with this unit's pair, so a text change on any
			// BaseText routed here records this unit's offset. ShapeNode is taken with an as cast
			// and must implement IBasePartsShapeIF, or reading Offset throws.
			if ((evtArgs.NodeAffected is BaseText) && (DPN.Text == evtArgs.PropertyName))
			{
				IBasePartsShapeIF shapeNode = this.ShapeNode as IBasePartsShapeIF;
				this.SetPinPointOffset(shapeNode.Offset.ToPointF());
			}
		}


		/// <summary>
		/// 形図のSize変更通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">Size変更時パラメータ。</param>
		public virtual void EventSink_SizeChanged(SizeChangedEventArgs evtArgs)
		{
			// A null argument throws ArgumentNullException. An empty offset means the size did not
			// change, so nothing is recorded.
			if (null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			if (evtArgs.Offset == SizeF.Empty)
			{
				return;
			}

			// Label resizes are ignored. For shapes, the affected node's size is stored through
			// SetSize; SizeF.ToSize truncates, so 40.7 by 20.2 is stored as 40 by 20.
			if (!(evtArgs.NodeAffected is BaseText))
			{
				this.SetSize(evtArgs.NodeAffected.Size);
			}
		}


		/// <summary>
		/// 形図のDrawOrder変更通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">ZOrder変更時パラメータ。</param>
		public virtual void EventSink_ZOrderChanged(ZOrderChangedEventArgs evtArgs)
		{
			// A null argument throws ArgumentNullException, and Unknown change types return before
			// any order is touched.
			if (null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			if (evtArgs.ChangeType == ZOrderUpdate.Unknown)
			{
				return;
			}

			Node shapeNode = null;
			Node branchLineNode = null;
			// Whichever node moved, both the unit shape and its label are found so they can be
			// kept next to each other in Z order; a label's pair is its shape.
			if (evtArgs.NodeAffected is BaseText)
			{
				branchLineNode = evtArgs.NodeAffected;
				shapeNode = (evtArgs.NodeAffected as BaseText).Pair;
			}
			else
			{
				shapeNode = evtArgs.NodeAffected;
				branchLineNode = (shapeNode is IBasePartsShapeIF) ? (shapeNode as IBasePartsShapeIF).Pair : null;
			}

			if (branchLineNode != null)
			{
				if (evtArgs.ChangeType == ZOrderUpdate.BringToFront)
				{
					if (evtArgs.NodeAffected is BaseText)
					{
						// Bringing the label to the front places the shape one below it, so a
						// label at 10 puts the shape at 9. Bringing the shape forward gives the
						// label the event's ZOrder value.
						shapeNode.ZOrder = evtArgs.ZOrder - 1;
					}
					else
					{
						branchLineNode.ZOrder = evtArgs.ZOrder;
					}
				}
				else if (evtArgs.ChangeType == ZOrderUpdate.SendToBack)
				{
					if (evtArgs.NodeAffected is BaseText)
					{
						// Sending the label back sets the shape to 0; sending the shape back sets
						// the label to 1.
						shapeNode.ZOrder = 0;
					}
					else
					{
						branchLineNode.ZOrder = 1;
					}
				}
			}

			// The connectors on this node's ports are then reordered one by one, in the order set
			// by the comparer.
			NodeCollection wConnectionNodes = this.GetConnectionNodes();
			bool _Comparer = false;
			// Send to back handles the connectors by ascending ZOrder and bring to front by
			// descending ZOrder. For example, ZOrders 3, 7, 5 are handled as 3, 5, 7 for send to
			// back and 7, 5, 3 for bring to front. Any other change type keeps the descending
			// order.
			if (evtArgs.ChangeType == ZOrderUpdate.SendToBack)
			{
				_Comparer = true;
			}
			else if (evtArgs.ChangeType == ZOrderUpdate.BringToFront)
			{
				_Comparer = false;
			}
			OrderComparer wComparer = new OrderComparer(_Comparer);
			if (null != wConnectionNodes)
			{
				wConnectionNodes.Sort(wComparer);
			}
			// The foreach casts each connector to IBaseShapeIF, so a connector without that
			// interface throws InvalidCastException. A connector whose BizService is not an
			// AbstractQnXPartsBranchLine throws NullReferenceException.
			foreach (IBaseShapeIF wLineNode in wConnectionNodes)
			{
				AbstractQnXPartsBranchLine wBranchLine = wLineNode.BizService as AbstractQnXPartsBranchLine;
				if (wBranchLine == null)
				{
					throw new NullReferenceException();
				}
				wBranchLine.ConnectLineOrderChange(evtArgs.ChangeType);
			}
		}

		/// <summary>
		///  ZOrder変更許可通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">ZOrder変更時パラメータ。</param>
		public virtual void EventSink_ZOrderChanging(ZOrderChangingEventArgs evtArgs)
		{

		}

		/// <summary>
		/// 形図のPinPoint変更通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">PinPoint変更時パラメータ。</param>
		public virtual void EventSink_PinPointChanged(PinPointChangedEventArgs evtArgs)
		{
			// A null argument throws ArgumentNullException. An empty offset, or a node that does
			// not implement IBaseShapeIF, means there is no move to record.
			if (null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			// ユニットのPinPointに文字列のPinPointを合わせる
			IBaseShapeIF wBasePartsShapeIF = evtArgs.NodeAffected as IBaseShapeIF;
			if (evtArgs.Offset == SizeF.Empty || wBasePartsShapeIF == null)
			{
				return;
			}

			BaseText wBranchLine = null;
			IBasePartsShapeIF wIBasePartsShapeIF = wBasePartsShapeIF as IBasePartsShapeIF;
			if (null != wIBasePartsShapeIF)
			{
				wBranchLine = wIBasePartsShapeIF.Pair as BaseText;
			}
			// The label is repositioned only when the moved node is this unit's own shape and that
			// shape has a BaseText pair.
			if (wBranchLine != null && wBasePartsShapeIF == this.ShapeNode)
			{
				wBranchLine.UpdateLabelPosition(LabelChangeReason.MoveUnit);
			}

			// When the label moved, the shape's current offset is stored as the label offset. When
			// the shape moved, its new pin point is stored as the object point.
			if (evtArgs.NodeAffected is BaseText)
			{
				// BaseTextのPinPointから形図PinPointへの、ラベルの相対位置に当たるPinPointのオフセットを修正する
				IBasePartsShapeIF shapeNode = this.ShapeNode as IBasePartsShapeIF;
				// An offset of negative infinity on both axes counts as not set and is not stored.
				PointF iniValue = new PointF(Single.NegativeInfinity, Single.NegativeInfinity);
				if (shapeNode.Offset.ToPointF() != iniValue)
				{
					this.SetPinPointOffset(shapeNode.Offset.ToPointF());
				}
			}
			else
			{
				// ユニットにPinPointをセット
				this.SetPinPoint(evtArgs.NodeAffected.PinPoint);
			}
		}

		/// <summary>
		/// Vertex変更通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">Vertex変更時パラメータ。</param>
		public virtual void EventSink_VertexChanged(VertexChangedEventArgs evtArgs)
		{
			// A null argument throws ArgumentNullException. Only Moving changes on parts shapes
			// are handled; other change types and other nodes return at once.
			if (null == evtArgs)
			{
				throw new ArgumentNullException();
			}

			IBasePartsShapeIF wBasePartsShapeIF = evtArgs.NodeAffected as IBasePartsShapeIF;
			if (evtArgs.ChangeType != VertexChangeType.Moving || wBasePartsShapeIF == null)
			{
				return;
			}
			BaseText wBranchLine = wBasePartsShapeIF != null ? wBasePartsShapeIF.Pair as BaseText : null;
			// Offset is read after UpdateLabelPosition runs, so any change that call makes to the
			// offset is what gets stored in the SCObject.
			if (wBasePartsShapeIF == this.ShapeNode && wBranchLine != null)
			{
				wBranchLine.UpdateLabelPosition(LabelChangeReason.MoveDoubleBranchLine);
				this.SetPinPointOffset(wBasePartsShapeIF.Offset.ToPointF());
			}
		}

		/// <summary>
		/// Vertex変わる時の通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">Vertex変更時パラメータ。</param>
		public virtual void EventSink_VertexChanging(VertexChangingEventArgs evtArgs)
		{

		}
		/// <summary>
		/// 接続状態変更通知処理を実行する。
		/// </summary>
		/// <param name="evtArgs">接続状態変更時パラメータ。</param>
		public virtual void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
		{

		}

		/// <summary>
		/// 接続の開始の通知処理を実行する。(終了は{EventSink_ConnectionsChanged}のため、処理無し)
		/// </summary>
		/// <param name="evtArgs">接続状態変更通知の開始時パラメータ。</param>
		public virtual void EventSink_ConnectionsChanging(CollectionExEventArgs evtArgs)
		{

		}

		#endregion

		#region メソッド定義

		/// <summary>
		/// <para>オブジェクト名のフォントにシステムの既定フォントを設定します。</para>
		/// </summary>
		public void SetDefoultPropertyFont()
		{
			// Only the ObjectName property is changed, and only when it is an SCPropertyFont;
			// otherwise nothing happens. PartsAttributes and its SCObject must be set.
			Font wDefaultFont = DefaultSysFont.GetInstance().Font;

			SCPropertyFont wSCPropertyText = (this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.ObjectName) as SCPropertyFont);

			if (null != wSCPropertyText)
			{
				wSCPropertyText.FontTypeName = wDefaultFont.Name;
				// SizeInPoints is used, so the stored size is in points whatever unit the default
				// font was created in.
				wSCPropertyText.FontSize = wDefaultFont.SizeInPoints;
				wSCPropertyText.FontColor = this.TEXTBOX_FONT_COLOR;
				wSCPropertyText.Position = 0;

				if (wDefaultFont.Italic)
				{
					// The italic and bold flags are added to the current FontStyle value instead
					// of replacing it, so the result combines with whatever style the property
					// already held.
					wSCPropertyText.FontStyle += SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_ITALIC;
				}

				if (wDefaultFont.Bold)
				{
					wSCPropertyText.FontStyle += SCPropertyInfo.PNV_PROPERTY_FONTSTYLE_BOLD;
				}
			}
		}

		/// <summary>
		/// <para>データ破棄処理を行います。</para>
		/// </summary>
		public void DisposeObject()
		{
			// Only the SCObject is disposed; the node and attributes stay attached to this
			// service.
			this.PartsAttributes.SCObject.Dispose();

			return;
		}

		/// <summary>
		/// 未接続時線カラーを取得する
		/// </summary>
		/// <returns>未接続時線カラー</returns>
		public ColorInfo GetNoConnectLineColor()
		{
			// Looked up on each call through the DataManager with the UnconnectedLine index.
			return this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.UnconnectedLine);
		}

		/// <summary>
		/// オブジェクト種別の取得を行う。
		/// </summary>
		/// <returns>オブジェクト種別</returns>
		public ObjectType GetObjectType()
		{
			return this.PartsAttributes.SCObject.ObjectType;
		}

		/// <summary>
		/// 形図のDrawOrderを描画順に並べる
		/// </summary>
		public void SetDrawOrder()
		{
			// The root's node collection is sorted by ascending ZOrder, and each non-label node
			// gets consecutive DrawOrder values from 0. For example, a shape at Z 2, a label at Z
			// 3 and a shape at Z 5 give the two shapes DrawOrder 0 and 1. The parent must be a
			// QnXModel, and every non-BaseText node must implement IBaseShapeIF with a BizService.
			NodeCollection wNodeCollection = (this.ShapeNode.Parent as QnXModel).Nodes;

			int wDrawOrder = 0;
			OrderComparer wComparer = new OrderComparer(true);
			wNodeCollection.Sort(wComparer);
			foreach (Node node in wNodeCollection)
			{
				if (node is BaseText)
				{
					// Labels are skipped, so they take no DrawOrder number.
					continue;
				}

				(node as IBaseShapeIF).BizService.PartsAttributes.SCObject.DrawOrder = wDrawOrder;
				wDrawOrder += 1;
			}
		}

		/// <summary>
		/// 基準点のインデックスを設定する
		/// </summary>
		public virtual void SetBasePointIndex()
		{
		}

		/// <summary>
		/// 形図のサイズを変更する
		/// </summary>
		/// <param name="nodeSize">変更するサイズ</param>
		protected void SetSize(SizeF nodeSize)
		{
			// ToSize truncates the fractional part, so 99.9 becomes 99. The node is queued in the
			// root's UpdateNodeCollection only when it sits in a tree.
			this.PartsAttributes.SCObject.ObjectSize = nodeSize.ToSize();

			if (null != this.ShapeNode.Root)
			{
				(this.ShapeNode.Root as QnXModel).UpdateNodeCollection.Add(this.ShapeNode);
			}
		}

		/// <summary>
		/// 古いサイズを新しいサイズに変更し、形図のPinPointを調整する
		/// </summary>
		/// <param name="oldSize">古いサイズ</param>
		/// <param name="newSize">新しいサイズ</param>
		protected void SetSize(SizeF oldSize, SizeF newSize)
		{
			// The pin point is shifted by half the size change on each axis. For example, old 100
			// by 50 and new 120 by 40 give differences of 20 and -10, so the pin point moves by
			// +10 on X and -5 on Y. When both sizes are equal nothing is applied, not even the
			// size.
			SizeF wDiff = newSize - oldSize;
			System.Drawing.PointF wPinPoint = new System.Drawing.PointF(this.ShapeNode.PinPoint.X + (wDiff.Width / 2), this.ShapeNode.PinPoint.Y + (wDiff.Height / 2));
			if (wPinPoint == this.ShapeNode.PinPoint)
			{
				return;
			}

			// Growing on both axes moves the pin point before resizing, and shrinking on both
			// resizes first. In the mixed cases, the growing axis is moved before the resize and
			// the shrinking axis after it.
			if (wDiff.Height >= 0 && wDiff.Width >= 0)
			{
				this.ShapeNode.PinPoint = wPinPoint;
				this.ShapeNode.Size = newSize;
			}
			else if (wDiff.Height < 0 && wDiff.Width > 0)
			{
				// 縦サイズが小さくて、横サイズが大きいの場合
				this.ShapeNode.PinPoint = new PointF(wPinPoint.X, this.ShapeNode.PinPoint.Y);
				this.ShapeNode.Size = newSize;
				this.ShapeNode.PinPoint = new PointF(this.ShapeNode.PinPoint.X, wPinPoint.Y);
			}
			else if (wDiff.Height > 0 && wDiff.Width < 0)
			{
				// 縦サイズが大きくて、横サイズが小さいの場合
				this.ShapeNode.PinPoint = new PointF(this.ShapeNode.PinPoint.X, wPinPoint.Y);
				this.ShapeNode.Size = newSize;
				this.ShapeNode.PinPoint = new PointF(wPinPoint.X, this.ShapeNode.PinPoint.Y);
			}
			else
			{
				// This branch also takes a zero change on one axis paired with a shrink on the
				// other; for example, differences of 0 and -10 resize first.
				this.ShapeNode.Size = newSize;
				this.ShapeNode.PinPoint = wPinPoint;
			}
		}

		/// <summary>
		/// <para>SCObjectの値から画像サイズを設定します。</para>
		/// </summary>
		public virtual void ImageSizeBySCObject()
		{
		}

		/// <summary>
		/// 引数で指定したネットワーク種別でオートコネクト可能なポートを返却する。
		/// </summary>
		/// <param name="findNetworkType">検索するポードのネットワーク種別。</param>
		/// <returns>オートコネクト可能ポート</returns>
		public virtual ConnectionPoint GetAutoConnetablePoint(NetworkType findNetworkType)
		{
			// Returns the first port whose connection type matches the network, or null. Values
			// outside NetworkType throw ArgumentOutOfRangeException. A node without ports, or with
			// auto-connect off, returns null at once.
			ConnectionPoint wPoint = null;
			if (!Enum.IsDefined(typeof(NetworkType), findNetworkType))
			{
				throw new ArgumentOutOfRangeException();
			}
			if (ShapeNode.Ports.Count <= 0)
			{
				return wPoint;
			}

			if (false == ((IBaseShapeIF)this.ShapeNode).CanAutoConnect)
			{
				return wPoint;
			}

			int iIndex = 0;
			// Each entry in ConnectionTypeArray stands for the port of the same index, since
			// iIndex counts both. When ConnectionType2ndArray is non-empty it is read at the same
			// index, so it must be at least as long as the first list.
			SCPropertyConnectionPoint wConnectionPoint
				= this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			if (wConnectionPoint != null)
			{
				foreach (ConnectPointType connectionType in wConnectionPoint.ConnectionTypeArray)
				{
					// The network type is mapped with ConvertToConnecPointType. ECC_IE_FIELD and
					// CCLINK_IE therefore both look for CCLINK_IE_FIELD, and a type with no
					// mapping looks for UNCONNECTABLE.
					if (connectionType == ConvertToConnecPointType(findNetworkType))
					{
						wPoint = ShapeNode.Ports[iIndex];
						break;
					}
					else if ((0 < wConnectionPoint.ConnectionType2ndArray.Count)
						&& (wConnectionPoint.ConnectionType2ndArray[iIndex]) == ConvertToConnecPointType(findNetworkType))
					{
						wPoint = ShapeNode.Ports[iIndex];
						break;
					}

					iIndex++;
				}
			}
			if (null == wPoint)
			{
				// The fallback runs only when no port matched and either the node has no parent or
				// the SCObject has no connection-point property. A parented node whose property
				// lists no match returns null.
				if (null == ShapeNode.Parent || null == wConnectionPoint)
				{
					// Here iIndex counts one entry per list of connectable types. Counting
					// starts again at port 0, so each list matches the port of the same index.
					iIndex = 0;
					foreach (List<NetworkType> connectableNetworkTypes in this.PartsAttributes.GetConnectableNetworkTypes())
					{
						if (connectableNetworkTypes.Count > 0)
						{
							NetworkType checkVirtualNetwork = findNetworkType;
							
							// In the fallback, an ECC_IE_FIELD request is matched against
							// CCLINK_IE entries. A list holding CCLINK_IE matches, while one
							// holding only ECC_IE_FIELD does not.
							if (NetworkType.ECC_IE_FIELD == checkVirtualNetwork)
							{
								checkVirtualNetwork = NetworkType.CCLINK_IE;	//ただし、CC-Link IE Fieldの場合はCC-Link IEに対してオートコネクトを実施する
							}
							for (int i = 0; i < connectableNetworkTypes.Count; ++i)
							{
								if (connectableNetworkTypes[i] == checkVirtualNetwork)
								{
									wPoint = ShapeNode.Ports[iIndex];
									// This break leaves only the inner loop, so the outer loop
									// keeps running and a later matching list replaces the port;
									// the last matching list wins. The lists must not outnumber
									// the ports, since each index is used on Ports.
									break;
								}
							}
						}
						iIndex++;
					}
				}
			}
			return wPoint;
		}

		/// <summary>
		/// <para>指定したSCObjectの値を復元する</para>
		/// </summary>
		/// <param name="recoveryObject">復旧したい値を持つSCObject構造体を指定</param>
		public virtual void RecoverySCObject(SCObject recoveryObject)
		{
			// Point, draw order and label offset are restored before the subclass Recovery runs,
			// and error code, message and base unit ID after it, so those later values overwrite
			// anything Recovery set for them. A null recoveryObject throws NullReferenceException.
			PartsAttributes.SCObject.ObjectPoint = recoveryObject.ObjectPoint;
			PartsAttributes.SCObject.DrawOrder = recoveryObject.DrawOrder;
			PartsAttributes.SCObject.LabelOffset = recoveryObject.LabelOffset;
			this.Recovery(recoveryObject);

			PartsAttributes.SCObject.ErrCode = recoveryObject.ErrCode;
			PartsAttributes.SCObject.ErrMessage = recoveryObject.ErrMessage;

			// 関連するユニットのIDを復旧
			SCUnit wSCObject = PartsAttributes.SCObject as SCUnit;
			// The base unit ID is copied only when both objects are SCUnit; otherwise the current
			// value is kept.
			SCUnit wRecoveryObject = recoveryObject as SCUnit;
			if (wSCObject != null && wRecoveryObject != null)
			{
				wSCObject.ObjectIDOfBaseUnit = wRecoveryObject.ObjectIDOfBaseUnit;
			}

			return;
		}

		/// <summary>
		/// 指定したポートインデックスに該当する接続タイプ情報を取得する。
		/// </summary>
		/// <param name="iPortIndex">ポートインデックス</param>
		/// <returns>接続タイプ情報</returns>
		/// <exception cref="ArgumentOutOfRangeException">不正な<paramref name="iPortIndex"/>を指定した場合にスローされます。</exception>
		/// <exception cref="NullReferenceException">構成情報にSCPropertyConnectionPointが入っていない場合にスローされます。</exception>
		protected internal virtual ConnectPointType GetConnectionPoint(int iPortIndex)
		{
			// A negative index throws ArgumentOutOfRangeException, and a missing connection-point
			// property throws NullReferenceException. An index past the list end returns
			// UNCONNECTABLE, as with index 5 on a two-entry list.
			if (iPortIndex < 0)
			{
				throw new ArgumentOutOfRangeException();
			}

			ConnectPointType retType = ConnectPointType.UNCONNECTABLE;

			SCPropertyConnectionPoint connectPoints = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint;
			if (connectPoints == null)
			{
				throw new NullReferenceException();
			}

			if (iPortIndex < connectPoints.ConnectionTypeArray.Count)
			{
				retType = connectPoints.ConnectionTypeArray[iPortIndex];
			}

			return retType;
		}

		/// <summary>
		/// ユニットの画像情報を設定する。
		/// </summary>
		public virtual void SetImage()
		{
		}

		/// <summary>
		/// 形図のPinPointを現在の座標に移動する
		/// </summary>
		/// <param name="nodePinPoint">変更する形図のPinPointを指定</param>
		protected void SetPinPoint(PointF nodePinPoint)
		{
			// Only the SCObject's ObjectPoint changes here, not the node itself. The node is
			// queued for update when it sits in a tree.
			this.PartsAttributes.SCObject.ObjectPoint = nodePinPoint;
			if (null != this.ShapeNode.Root)
			{
				(this.ShapeNode.Root as QnXModel).UpdateNodeCollection.Add(this.ShapeNode);
			}
		}

		/// <summary>
		/// ビットマップを取得する
		/// </summary>
		/// <param name="defaultBitmap">ファイル指定子に対応するビットマップが見つからない場合の、戻り値となるビットマップ</param>
		/// <param name="unitDataBitmap">ユニットデータ設定後に、形図に表示されるビットマップ。</param>
		protected virtual void GetUnitBitmap(out Bitmap defaultBitmap, out Bitmap unitDataBitmap)
		{
			// When a profile exists, both outputs are new Bitmap copies of DataManager images.
			// Otherwise the default image comes from DefaultImageFilePath and the unit data image
			// from UnitDispBitmapNo. Missing unit info or DataManager throws
			// NullReferenceException.
			QnXUnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
			AbstractDataManager dataManager = this.PartsAttributes.DataManager;

			if (unitInfo == null || dataManager == null)
			{
				throw new NullReferenceException();
			}
			SCPropertyProfile scProfile = this.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
			if (null != scProfile)
			{
				// Either profile condition selects fixed bitmap numbers instead of the unit info
				// images.
				if ((ProfileCondition.ProfileExistWOTypenameSLOT == scProfile.ProfileCondition)
						|| (ProfileCondition.ProfileExistwithSLOT == scProfile.ProfileCondition))
				{
					int slotOccupationValue = 0;
					int defaultImageBitmapNo = 14689;
					int defaultUnitDispBitmapNo = 14689;
					// Objects that are not SCUnit keep slot occupation 0, so only an SCUnit with
					// DoubleWidth switches to the second bitmap number.
					if (this.PartsAttributes.SCObject is SCUnit)
					{
						slotOccupationValue = (int)(this.PartsAttributes.SCObject as SCUnit).SlotOccupation;
					}
					if (slotOccupationValue == (int)SlotOccupation.DoubleWidth)
					{
						defaultImageBitmapNo = 14690;
						defaultUnitDispBitmapNo = 14690;
					}
					defaultBitmap = new Bitmap(dataManager.GetBitmap(defaultImageBitmapNo));
					unitDataBitmap = new Bitmap(dataManager.GetBitmap(defaultUnitDispBitmapNo));
					return;
				}
			}
			defaultBitmap = new Bitmap(dataManager.GetBitmap(unitInfo.DefaultImageFilePath));
			// A UnitDispBitmapNo of 0 means there is no separate unit data image.
			if (unitInfo.UnitDispBitmapNo != 0)
			{
				unitDataBitmap = new Bitmap(dataManager.GetBitmap(unitInfo.UnitDispBitmapNo));
			}
			else
			{
				// With no separate image, unitDataBitmap refers to the same Bitmap object as
				// defaultBitmap, so disposing either one disposes the image both refer to.
				if (PartsAttributes.GetObject().DrawOrder == -1)
				{
					unitDataBitmap = defaultBitmap;
				}
				else
				{
					unitDataBitmap = defaultBitmap;
				}
			}
		}

		/// <summary>
		/// ラベルオフセットを設定する
		/// </summary>
		/// <param name="labelOffset">ラベルオフセット</param>
		protected void SetPinPointOffset(PointF labelOffset)
		{
			// Stores the label position relative to the shape in the SCObject, and queues the node
			// for update when it is in a tree.
			this.PartsAttributes.SCObject.LabelOffset = labelOffset;
			if (null != this.ShapeNode.Root)
			{
				(this.ShapeNode.Root as QnXModel).UpdateNodeCollection.Add(this.ShapeNode);
			}
		}

		/// <summary>
		/// 文字列形図のPinPointの画面描画TemporaryオブジェクトのDraworderを設定する
		/// </summary>
		/// <param name="zOrder">設定するZOrderの値</param>
		/// <exception cref="ArgumentOutOfRangeException">不正な<paramref name="zOrder"/>を指定した場合にスローされます。</exception>
		protected void SetPairOrder(int zOrder)
		{
			// A negative zOrder throws ArgumentOutOfRangeException. The pair normally ends one
			// above the shape; with the shape at 6 and zOrder 4, the pair first becomes 5 and is
			// then moved to 7.
			if (0 > zOrder)
			{
				throw new ArgumentOutOfRangeException();
			}

			Node wBranchLine = this.ShapeNode is IBasePartsShapeIF ? (this.ShapeNode as IBasePartsShapeIF).Pair : null;
			if (null != wBranchLine)
			{
				// 形図の重なった順に引数が来るため、文字は形図の直前への表示でOKとなる

				if (zOrder + 1 == wBranchLine.ZOrder)
				{
					// The early return skips the final check, so a pair already at zOrder + 1
					// stays there even when the shape's own ZOrder differs from zOrder.
					return;
				}

				// When zOrder + 1 would reach the root's child count, the pair takes zOrder
				// itself, so the value stays below ChildCount. The root must be a QnXModel.
				if (((this.ShapeNode.Root as QnXModel).ChildCount) <= (zOrder + 1))
				{
					wBranchLine.ZOrder = zOrder;
				}
				else
				{
					wBranchLine.ZOrder = zOrder + 1;
				}

				// 画面の仮描画Temporaryオブジェクトに関しては強制的にZOrderを
				// ２つのオブジェクトの物理値の差が１になるようにしないと
				// 物理値上前になるが表示は後ろになることがあるため
				if (this.ShapeNode.ZOrder + 1 != wBranchLine.ZOrder)
				{
					wBranchLine.ZOrder = (this.ShapeNode.ZOrder + 1);
				}
			}
		}

		/// <summary>
		/// 仮描画用テキストノードの設定を行う。
		/// </summary>
		protected void SetTemporaryDisplay()
		{
			// Styles the node only when it is a TextNode; other nodes are left unchanged.
			TextNode wShapeNode = this.ShapeNode as TextNode;
			if (null == wShapeNode)
			{
				return;
			}
			wShapeNode.BackgroundStyle.Color = this.TEXTBOX_BACKGROUND_COLOR;
			wShapeNode.LineStyle.LineColor = this.TEXTBOX_FRAME_COLOR;
			wShapeNode.LineStyle.LineWidth = 1.0F;
			wShapeNode.LineStyle.DashStyle = DashStyle.Solid;

			Font wDefaultFont = DefaultSysFont.GetInstance().Font;
			// FontStyle.Size takes the font's Size in its own unit, while SetDefoultPropertyFont
			// stores SizeInPoints. HorizontalAlignment Near puts the text at the start of the
			// line.
			wShapeNode.FontStyle.Family = wDefaultFont.Name;
			wShapeNode.FontStyle.Size = wDefaultFont.Size;
			wShapeNode.FontStyle.Italic = wDefaultFont.Italic;
			wShapeNode.FontStyle.Bold = wDefaultFont.Bold;
			wShapeNode.FontColorStyle.Color = this.TEXTBOX_FONT_COLOR;
			wShapeNode.HorizontalAlignment = StringAlignment.Near;
		}

		/// <summary>
		/// SCProperty構造体に格納されているファイルパス情報を取得する
		/// </summary>
		/// <param name="filePath">ファイルパスを格納する引数（Out）</param>
		/// <returns>ファイルリンク種別</returns>
		/// <exception cref="InvalidOperationException">不正な操作が行われた場合にスローされます。</exception>
		protected LinkFilePath GetPropertyLinkFilePath(out string filePath)
		{
			// Only PROJECT and MODULE objects carry a link file; any other type throws
			// InvalidOperationException.
			if (PartsAttributes.SCObject.ObjectType != ObjectType.PROJECT
				&& PartsAttributes.SCObject.ObjectType != ObjectType.MODULE)
			{
				throw new InvalidOperationException();
			}

			LinkFilePath type = LinkFilePath.None;

			SCPropertyLinkFileInfo lprop = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.LinkFile) as SCPropertyLinkFileInfo;
			// Without the link property, the result is None and filePath is null.
			if(lprop == null)
			{
				type = LinkFilePath.None;
				filePath = null;
			}
			else if (lprop.ImportFlg)
			{
				// For an import, the path is DataManager.LinkFilePath, plus a backslash when it
				// does not end with one, plus WsLinkFilePath; base "Work" and file "a.bin" give
				// "Work\a.bin". The base path must not be empty, because its last character is
				// read.
				filePath = PartsAttributes.DataManager.LinkFilePath;
				if (filePath[filePath.Length - 1].ToString() != "\\")
				{
					filePath += "\\";
				}
				filePath += lprop.WsLinkFilePath;
				type = LinkFilePath.Import;
			}
			else
			{
				// A reference returns the stored LinkFilePath as it is.
				filePath = lprop.LinkFilePath;
				type = LinkFilePath.Reference;
			}

			return type;
		}

		/// <summary>
		/// ツールチップの文字列を生成する
		/// </summary>
		/// <returns>ツールチップの文字列</returns>
		protected string GetToolTipHintComment()
		{
			// Only Comment1 is used, and an empty or null comment gives an empty string. Otherwise
			// the text is the comment heading, a paragraph break, the comment and another
			// paragraph break, which DeleteEndOfLineParagraph can strip.
			StringBuilder tooltip = new StringBuilder();

			SCObject unitInfo = PartsAttributes.SCObject;
			//コメント
			if (!string.IsNullOrEmpty(unitInfo.Comment1))
			{
				tooltip.Append(MSGResources.IDS_TOOLTIP_COMMENT);
				tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
				tooltip.Append(unitInfo.Comment1);
				tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
			}

			return tooltip.ToString();
		}

		/// <summary>
		/// 指定した文字列の最後尾に改行があれば削除した文字列を返却する。
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns>最後尾の改行を削除した文字列</returns>
		protected string DeleteEndOfLineParagraph(string str)
		{
			// Removes only one trailing IDS_ALL_PARAGRAPH, so text followed by two breaks keeps
			// one. A null str throws NullReferenceException.
			string newStr = null;
			if (str.EndsWith(MSGResources.IDS_ALL_PARAGRAPH))
			{
				newStr = str.Remove(str.Length - MSGResources.IDS_ALL_PARAGRAPH.Length);
			}
			else
			{
				newStr = str;
			}
			return newStr;
		}

		/// <summary>
		/// ユニットのラベル文字列を生成する。
		/// </summary>
		protected virtual void CreateUnitLabelstring()
		{
			// Sets InfoDisplayText only for BaseBitmapImage nodes; other nodes return without
			// change.
			BaseBitmapImage node = this.ShapeNode as BaseBitmapImage;
			if (null == node)
			{
				return;
			}

			StringBuilder str = new StringBuilder();
			SCObject scObject = this.PartsAttributes.GetObject();
			string objectName = scObject.ObjectName;
			bool isRobotProfile = false;

			SCPropertyProfile sci = scObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

			//Profile名存在無しの場合はFormName表示
			if (null != sci)
			{
				// With a profile in either condition, the name becomes the
				// IDS_TOOLTIP_NOTPROFLIE_NAME format filled with UnitTypeName, or with the
				// profile's FormName when UnitTypeName is empty. A null UnitTypeName is passed on
				// as it is.
				if ((ProfileCondition.ProfileExistWOTypenameSLOT == sci.ProfileCondition)
						|| (ProfileCondition.ProfileExistwithSLOT == sci.ProfileCondition))
				{
					string formName = this.PartsAttributes.UnitTypeName;
					if (formName == string.Empty)
					{
						formName = sci.FormName;
					}
					objectName = string.Format(MSGResources.IDS_TOOLTIP_NOTPROFLIE_NAME, formName);
				}
				//Robot_CPU接続情報あり
				ProfileQnXConfigUnitInfo robotProfile = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
				// The robot check runs whenever the profile property exists, whatever its
				// condition. Only the first string of the first NetworkIFArray entry is inspected,
				// split on '&'; "Ethernet&Robot_CPU" gives two parts and matches.
				if (null != robotProfile && 0 != robotProfile.NetworkIFArray.Count)
				{
					char[] delimiters = { '&' };
					string[] strNetworkIFs = robotProfile.NetworkIFArray[0][0].Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
					if ((null != strNetworkIFs) && (0 != strNetworkIFs.Length))
					{
						foreach (string strNetworkIF in strNetworkIFs)
						{
							if ("Robot_CPU" == strNetworkIF)
							{
								// A Robot_CPU part counts only when ConnectedProfileName is
								// non-empty.
								if (!string.IsNullOrEmpty(PartsAttributes.SpecificUnitInfo.ConnectedProfileName))
								{
									isRobotProfile = true;
									break;
								}
							}
						}
					}
				}
			}
			// A robot profile shows only UnitTypeName, with no object ID. Every other case shows
			// the object name followed by the GetObjectID suffix.
			if (isRobotProfile)
			{
				//Robot_CPU接続情報が有りの場合はPROFILE名を表示
				string unitTypeName = this.PartsAttributes.UnitTypeName;
				str.Append(unitTypeName);
			}
			else
			{
				// オブジェクト名とオブジェクトIDを表示
				str.Append(objectName);
				str.Append(this.GetObjectID());
			}

			node.InfoDisplayText = str.ToString();

		}

		/// <summary>
		/// オブジェクトＩＤの文字列を取得する
		/// </summary>
		/// <returns>オブジェクトＩＤの文字列</returns>
		protected string GetObjectID()
		{
			// Returns the period resource plus the decimal ID, such as IDS_ALL_PERIOD + "12" for
			// ObjectID 12. It returns an empty string when ShowObjectID is off or the ID is 0.
			string ret = string.Empty;

			uint wObjectID = this.PartsAttributes.SCObject.ObjectID;

			// ASLINK、Robot_CPUのネットワークケーブルの場合、オプションに関係なく、オブジェクトＩＤを付けない
			SCNetworkCable wSCNetworkCable = this.PartsAttributes.GetObject() as SCNetworkCable;
			// Network cables of EAS_LINK or ROBOT_CPU type never get the suffix, whatever
			// OptionInfo says.
			if (wSCNetworkCable != null)
			{
				if (NetworkType.EAS_LINK == ((SCNetworkCable)this.PartsAttributes.GetObject()).NetworkType
					|| NetworkType.ROBOT_CPU == ((SCNetworkCable)this.PartsAttributes.GetObject()).NetworkType)
				{
					return ret;
				}
			}

			// OptionInfo is read through PartsAttributes.DataManager, which must be set.
			if (this.OptionInfo.ShowObjectID && wObjectID != 0)
			{
				ret += MSGResources.IDS_ALL_PERIOD;
				ret += wObjectID.ToString();
			}
			return ret;
		}

		/// <summary>
		/// <para>UnitSpecificInfoのコピーを行います。</para>
		/// </summary>
		/// <param name="connectPointType">コネクタのポイントタイプ類</param>
		/// <returns>情報の写し</returns>
		/// <exception cref="ArgumentOutOfRangeException">不正な<paramref name="connectPointType"/>を使用した場合にスローされます。</exception>
		public UnitSpecificInfo CopyUnitSpecificInfo(ConnectPointType connectPointType)
		{
			// Values outside ConnectPointType throw ArgumentOutOfRangeException. The unit series,
			// class, class detail and type are cast to ushort, while the ID and object type are
			// copied as they are.
			if (!Enum.IsDefined(typeof(ConnectPointType), connectPointType))
			{
				throw new ArgumentOutOfRangeException();
			}
			return new UnitSpecificInfo()
			{
				UnitSeries = (ushort)PartsAttributes.SCObject.UnitSeries,
				UnitClass = (ushort)PartsAttributes.SCObject.UnitClass,
				UnitClassDetail = (ushort)PartsAttributes.SCObject.UnitClassDetail,
				UnitType = (ushort)PartsAttributes.SCObject.UnitType,
				ObjectID = PartsAttributes.SCObject.ObjectID,
				ObjectType = PartsAttributes.SCObject.ObjectType,
				ConnectPointType = connectPointType,
			};
		}

		/// <summary>
		/// 指定した<see cref="ConnectPointType"/>に対応する<see cref="NetworkType"/>に変換する。
		/// </summary>
		/// <param name="connectionType">変換前コネクタ種別</param>
		/// <returns>変換後　<see cref="NetworkType"/></returns>
		public NetworkType ConvertToNetworkType(ConnectPointType connectionType)
		{
			// Both serial types map to ESERIAL and both bus types to QBUS, and any value without a
			// case gives ENONETWORKTYPE. The mapping is not the inverse of
			// ConvertToConnecPointType: RS_232 goes to ESERIAL, which maps back to RS_485.
			NetworkType retType = NetworkType.ENONETWORKTYPE;

			switch (connectionType)
			{
				case ConnectPointType.ETHERNET:
					retType = NetworkType.EETHERNET;
					break;
				case ConnectPointType.CCLINK:
					retType = NetworkType.ECC_LINK;
					break;
				case ConnectPointType.CCLINK_IE_FIELD:
					retType = NetworkType.ECC_IE_FIELD;
					break;
				case ConnectPointType.CCLINK_IE_CONTROL_METAL:
					retType = NetworkType.ECC_IE_CONTROL_METAL;
					break;
				case ConnectPointType.RS_232:
				case ConnectPointType.RS_485:
					retType = NetworkType.ESERIAL;
					break;
				case ConnectPointType.MELSECNET_10:
					retType = NetworkType.MELSECNET;
					break;
				case ConnectPointType.QBUS:
				case ConnectPointType.RBUS:
					retType = NetworkType.QBUS;
					break;
				case ConnectPointType.ECONNECTPOINTTYPE_AS_LINK:
					retType = NetworkType.EAS_LINK;
					break;
				case ConnectPointType.NETH_COAX:
					retType = NetworkType.NETH_COAX;
					break;
				case ConnectPointType.NETH_OPTIC:
					retType = NetworkType.NETH_OPTIC;
					break;
				case ConnectPointType.NETH_TWIST:
					retType = NetworkType.NETH_TWIST;
					break;
				case ConnectPointType.SOCKET:
					retType = NetworkType.SOCKET;
					break;
				case ConnectPointType.CCLINK_IE_CONTROL:
					retType = NetworkType.ECC_IE_CONTROL;
					break;
				case ConnectPointType.NONE:
					retType = NetworkType.ENONETWORKTYPE;
					break;
				case ConnectPointType.ROBOT_CPU:
					retType = NetworkType.ROBOT_CPU;
					break;
				case ConnectPointType.CCLINK_IE_TSN:
					retType = NetworkType.ECC_IE_NEXUS;
					break;
			}

			return retType;
		}

		/// <summary>
		/// 指定した<see cref="NetworkType"/>に対応する<see cref="ConnectPointType"/>に変換する。
		/// </summary>
		/// <param name="networkType">変換前ネットワーク種別</param>
		/// <returns>変換後　<see cref="ConnectPointType"/></returns>
		public ConnectPointType ConvertToConnecPointType(NetworkType networkType)
		{
			// Values without a case, such as QBUS, EAS_LINK, SOCKET, ROBOT_CPU or MELSECNET, give
			// UNCONNECTABLE. CCLINK_IE and ECC_IE_FIELD both give CCLINK_IE_FIELD.
			ConnectPointType retType = ConnectPointType.UNCONNECTABLE;

			switch (networkType)
			{
				case NetworkType.EETHERNET:
					retType = ConnectPointType.ETHERNET;
					break;
				case NetworkType.ECC_LINK:
					retType = ConnectPointType.CCLINK;
					break;
				case NetworkType.CCLINK_IE:
				case NetworkType.ECC_IE_FIELD:
					retType = ConnectPointType.CCLINK_IE_FIELD;
					break;
				case NetworkType.ESERIAL:
					retType = ConnectPointType.RS_485;
					break;
				case NetworkType.NETH_COAX:
					retType = ConnectPointType.NETH_COAX;
					break;
				case NetworkType.NETH_OPTIC:
					retType = ConnectPointType.NETH_OPTIC;
					break;
				case NetworkType.NETH_TWIST:
					retType = ConnectPointType.NETH_TWIST;
					break;
				case NetworkType.ECC_IE_CONTROL:
					retType = ConnectPointType.CCLINK_IE_CONTROL;
					break;
				case NetworkType.ECC_IE_CONTROL_METAL:
					retType = ConnectPointType.CCLINK_IE_CONTROL_METAL;
					break;
				case NetworkType.ECC_IE_NEXUS:
					retType = ConnectPointType.CCLINK_IE_TSN;
					break;
			}

			return retType;
		}

		/// <summary>
		/// 指定したポートインデックスの接続タイプを取得する。
		/// </summary>
		/// <param name="port">BaseConnectionPoint</param>
		/// <returns>指定したポートインデックスの接続タイプを</returns>
		/// <exception cref="ArgumentNullException"><paramref name="port"/>がnullの場合にスローされます。</exception>
		/// <exception cref="ArgumentException"><paramref name="port"/>が不正な値です。</exception>
		public virtual ConnectPointType GetConnectPointType(BaseConnectionPoint port)
		{
			// A null port throws ArgumentNullException. A port not on this node, or an index
			// beyond ConnectionTypeArray, throws ArgumentException, so unlike GetConnectionPoint
			// this never returns UNCONNECTABLE for a short list.
			if (null == port)
			{
				throw new ArgumentNullException();
			}
			int iIndex = ShapeNode.Ports.IndexOf(port);
			if (iIndex < 0)
			{
				throw new ArgumentException();
			}
			// The property is cast directly. A missing property makes the next line throw
			// NullReferenceException, and a property of another type throws InvalidCastException.
			SCPropertyConnectionPoint wSCPropertyConnectionPoint
				= (SCPropertyConnectionPoint)this.PartsAttributes.GetObject().GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT);
			if (wSCPropertyConnectionPoint.ConnectionTypeArray.Count <= iIndex)
			{
				throw new ArgumentException();
			}
			return wSCPropertyConnectionPoint.ConnectionTypeArray[iIndex];
		}

		/// <summary>
		/// ユニットの<see cref="ConfigInfo"/>を取得する。
		/// </summary>
		/// <returns>ユニットの<see cref="ConfigInfo"/></returns>
		public virtual ConfigInfo GetConfigInfo()
		{
			// The base unit has no ConfigInfo; subclasses return one.
			return null;
		}

		/// <summary>
		/// 線種Objectと接続しているかを取得する（※接続している場合はtrueが返却される）
		/// <para></para>
		/// CC-Link、CC-Link IE TSN、CC-Link IE Fieldのネットワークベースと接続しているか？
		/// </summary>
		/// <param name="objectType">接続先であるユニットのObjectType（out）</param>
		/// <param name="iSubType">接続先であるネットワークベースのネットワーク種別（out）</param>
		/// <returns>接続先があった場合は、<see langword="true"/>。それ以外は<see langword="false"/>。</returns>
		/// <exception cref="NullReferenceException">フィールドにNULLが含まれている場合</exception>
		protected virtual bool ConnectedDiagram(out ObjectType objectType, out int iSubType)
		{
			// The outputs default to UNKNOWN and 0 and are set only on a match. Each connector on
			// this node's ports must be a ConnectorBase, and both of its end nodes must implement
			// IBaseShapeIF.
			bool isConnect = false;
			objectType = ObjectType.UNKNOWN;
			iSubType = 0;
			NodeCollection NetworkBases = this.GetConnectionNodes();
			Node sourceShape;
			Node destShape;
			SCObject sourceObject;
			SCObject destObject;
			foreach (Node node in NetworkBases)
			{
				sourceShape = ((ConnectorBase)node).FromNode as Node;
				destShape = ((ConnectorBase)node).ToNode as Node;
				if (null != sourceShape && null != destShape)
				{
					sourceObject = (sourceShape as IBaseShapeIF).BizService.PartsAttributes.GetObject();
					destObject = (destShape as IBaseShapeIF).BizService.PartsAttributes.GetObject();
					if ((sourceObject.ObjectType == ObjectType.ENETWORKBASE)
						|| (destObject.ObjectType == ObjectType.ENETWORKBASE))
					{
						// When one end is a network base, that end is used, checking the source
						// first. The first connector to an ECC_LINK, ECC_IE_NEXUS or ECC_IE_FIELD
						// base stops the loop, and iSubType gets that NetworkType's numeric value.
						SCNetworkBase networkBase = (sourceObject.ObjectType == ObjectType.ENETWORKBASE ? sourceObject as SCNetworkBase : destObject as SCNetworkBase);
						if ((networkBase.NetworkType == NetworkType.ECC_LINK)
							|| (networkBase.NetworkType == NetworkType.ECC_IE_NEXUS)
							|| (networkBase.NetworkType == NetworkType.ECC_IE_FIELD))
						{
							objectType = networkBase.ObjectType;
							iSubType = (Int32)networkBase.NetworkType;
							isConnect = true;
							break;
						}
					}
				}
			}
			return isConnect;
		}
		/// <summary>
		/// ネットワーク種別から、<see cref="ColorIndex"/>を取得する。
		/// </summary>
		/// <param name="networkType">ネットワーク種別</param>
		/// <returns>色インデックス値</returns>
		/// <exception cref="ArgumentOutOfRangeException">不正な<paramref name="networkType"/>を指定した場合にスローされます。</exception>
		protected ColorIndex GetColorIndexByNetworkType(NetworkType networkType)
		{
			// Values outside NetworkType throw ArgumentOutOfRangeException. Defined values without
			// a case, such as ENONETWORKTYPE, MELSECNET and ECC_IE_CONTROL_METAL, give
			// OtherProfileInfo. CCLINK_IE shares the ECC_IE_FIELD color.
			if (!Enum.IsDefined(typeof(NetworkType), networkType))
			{
				throw new ArgumentOutOfRangeException();
			}

			ColorIndex wColorIndex = ColorIndex.OtherProfileInfo;

			switch (networkType)
			{
				case NetworkType.ECC_IE_CONTROL:
					wColorIndex = ColorIndex.CCLinkIEControlProfileInfo;
					break;
				case NetworkType.CCLINK_IE:
				case NetworkType.ECC_IE_FIELD:
					wColorIndex = ColorIndex.CCLinkIEFieldProfileInfo;
					break;
				case NetworkType.ECC_LINK:
					wColorIndex = ColorIndex.CCLinkProfileInfo;
					break;
				case NetworkType.EAS_LINK:
					wColorIndex = ColorIndex.ASLINKProfileInfo;
					break;
				case NetworkType.EETHERNET:
					wColorIndex = ColorIndex.EthernetProfileInfo;
					break;
				case NetworkType.ESERIAL:
					wColorIndex = ColorIndex.ContactProfileInfo;
					break;
				case NetworkType.QBUS:
					wColorIndex = ColorIndex.OpenEndProfileInfo;
					break;
				case NetworkType.SOCKET_RECYCLE:
					wColorIndex = ColorIndex.IngressOnlyProfileInfo;
					break;
				case NetworkType.SOCKET:
					wColorIndex = ColorIndex.SocketProfileInfo;
					break;
				case NetworkType.NETH_OPTIC:
					wColorIndex = ColorIndex.NETHOpticProfileInfo;
					break;
				case NetworkType.NETH_COAX:
					wColorIndex = ColorIndex.NETHCoaxProfileInfo;
					break;
				case NetworkType.NETH_TWIST:
					wColorIndex = ColorIndex.NETHTwistProfileInfo;
					break;
				case NetworkType.ROBOT_CPU:
					wColorIndex = ColorIndex.RobotCPUProfileInfo;
					break;
				case NetworkType.ECC_IE_NEXUS:
					wColorIndex = ColorIndex.CCLinkIETSNProfileInfo;
					break;
			}

			return wColorIndex;
		}

		/// <summary>
		/// 文字列からユニットのネットワーク種別を取得する。
		/// </summary>
		/// <param name="strIFKind">変換前種別</param>
		/// <returns>変換後ネットワーク種別</returns>
		protected NetworkType GetNetworkType(string strIFKind)
		{
			// Matching is exact and case-sensitive, and unknown strings or null give
			// ENONETWORKTYPE. The three Ethernet spellings give EETHERNET and both bus spellings
			// give QBUS, while "CCLinkIEField" gives ECC_IE_FIELD rather than CCLINK_IE.
			NetworkType retType = NetworkType.ENONETWORKTYPE;
			if ("Ethernet".Equals(strIFKind) || "Ethernet_CPU".Equals(strIFKind)
				|| "Ethernet_P".Equals(strIFKind))
			{
				retType = NetworkType.EETHERNET;
			}
			else if ("CCLinkIEControl".Equals(strIFKind))
			{
				retType = NetworkType.ECC_IE_CONTROL;
			}
			else if ("CCLinkIEField".Equals(strIFKind))
			{
				retType = NetworkType.ECC_IE_FIELD;
			}
			else if ("CCLink".Equals(strIFKind))
			{
				retType = NetworkType.ECC_LINK;
			}
			else if ("NETHoptic".Equals(strIFKind))
			{
				retType = NetworkType.NETH_OPTIC;
			}
			else if ("NETHcoax".Equals(strIFKind))
			{
				retType = NetworkType.NETH_COAX;
			}
			else if ("NETHtwist".Equals(strIFKind))
			{
				retType = NetworkType.NETH_TWIST;
			}
			else if ("ASLINK".Equals(strIFKind))
			{
				retType = NetworkType.EAS_LINK;
			}
			else if ("Serial".Equals(strIFKind))
			{
				retType = NetworkType.ESERIAL;
			}
			else if ("RBus".Equals(strIFKind) || "QBus".Equals(strIFKind))
			{
				retType = NetworkType.QBUS;
			}
			else if ("CCLinkIEControlMetal".Equals(strIFKind))
			{
				retType = NetworkType.ECC_IE_CONTROL_METAL;
			}
			else if ("Robot_CPU".Equals(strIFKind))
			{
				retType = NetworkType.ROBOT_CPU;
			}
			else if ("CCLinkIETSN".Equals(strIFKind))
			{
				retType = NetworkType.ECC_IE_NEXUS;
			}

			return retType;
		}

		/// <summary>
		/// 電流値(uint)を1000で割った表記の文字列で取得する。
		/// </summary>
		/// <param name="uiCurrent">電流値(uint)</param>
		/// <returns>表記の電流値</returns>
		protected string GetCurrentUintToString(uint uiCurrent)
		{
			// Divides as float, so 1500 gives "1.5" and 250 gives "0.25". ToString uses the
			// current culture's decimal separator, and values above 16777216 may not be exact in a
			// float.
			return ((float)uiCurrent / 1000).ToString();
		}
		#endregion


		#region 重なっている形図順に並べるためのオーダークラス

		/// <summary>
		/// IComparerインターフェイスの実装クラス
		/// </summary>
		private class OrderComparer : IComparer
		{
			/// <summary>
			/// 大小比較方法　true=ﾏｲﾅｽ値を返却させる。
			/// </summary>
			private bool b_Comparer;
			/// <summary>
			/// OrderComparerのコンストラクタ
			/// </summary>
			/// <param name="src">大小比較方法　true=ﾏｲﾅｽ値を返却させる。</param>
			public OrderComparer(bool src)
			{
				// With true, Compare returns x minus y and sorts by ascending ZOrder; with false,
				// it sorts descending.
				this.b_Comparer = src;
			}

			/// <summary>
			/// 引数で渡されたNode型２つのZOrder値の大小関係を取得します。
			/// </summary>
			/// <param name="x">大小を調べる一つ目のオブジェクト。</param>
			/// <param name="y">大小を調べる二つめのオブジェクト。</param>
			/// <returns>検査したオブジェクトの大小</returns>
			/// <exception cref="ArgumentNullException"><paramref name="x"/>と<paramref name="y"/>がnullの場合にスローされます。</exception>
			public int Compare(Object x, Object y)
			{
				// Null arguments throw ArgumentNullException, and non-Node arguments throw
				// InvalidCastException. For example, ZOrders 2 and 5 give -3 with true, putting 2
				// first, and 3 with false, putting 5 first.
				if (x == null || y == null)
				{
					throw new ArgumentNullException();
				}

				Node Edge1 = (Node)x;
				Node Edge2 = (Node)y;
				if (this.b_Comparer)
				{
					return Edge1.ZOrder - Edge2.ZOrder;
				}
				else
				{
					return Edge2.ZOrder - Edge1.ZOrder;
				}
			}
		}
		#endregion
	}
	#endregion
}
