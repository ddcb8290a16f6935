/*
 * Colors a network part in the diagram by its network type and decides which of its ports show as
 * connected. GetColorInfo reads the NetworkType of the SCNetworkBase model, maps it to a
 * ColorIndex through GetColorIndexFromUnitNetworkType, and asks the DataManager for the matching
 * ColorInfo. SetLineProperties applies that color to the node's line, to every port, and to the
 * paired text node, and ChangeColor runs it. InitializeNode accepts only SCNetworkBase or
 * SCUnitConfigAbstract models before deferring to the base. The tooltip uses a different caption
 * for EASLINKUNIT objects, and the shortcut menu hides the network and wiring edit entries.
 */
using System;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// QnXPartsNetWorkに定義する共通のインターフェースを定義するBizService
	/// </summary>
	[Serializable()]
	public abstract class AbstractQnXPartsNetWork : AbstractQnXPartsBizService
	{
		#region コンストラクタ

		/// <summary>
		/// 標準コンストラクタ
		/// </summary>
		public AbstractQnXPartsNetWork()
			: base()
		{ }

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="src">コピー元オブジェクトのインスタンス</param>
		public AbstractQnXPartsNetWork( AbstractQnXPartsNetWork src )
			: base( src )
		{ }

		#endregion

		#region プロテクテッドメソッド

		/// <summary>
		/// ネットワーク種別に応じて、ノードの色を変更する。
		/// Connectionが未接続状態であれば、ポートを未接続の色にする。
		/// </summary>
		protected virtual void SetLineProperties()
		{

			int cntPorts = 0;
			int cntConnections = 0;
			ColorInfo colorInfo = new ColorInfo();
			bool isConnection = false;
			ColorInfo info = GetColorInfo();
			this.ShapeNode.LineStyle.DashStyle = info.LineStyle;
			this.ShapeNode.LineStyle.LineColor = info.Color;
			// The line width is fixed at 4 whatever the network type; only the dash style and
			// color come from the ColorInfo.
			this.ShapeNode.LineStyle.LineWidth = 4;
			colorInfo = info;

			// cntPorts follows the foreach position so that Ports[cntPorts] is the same port as
			// portObj.
			foreach( ConnectionPoint portObj in this.ShapeNode.Ports)
			{
				//ポートのプロパティを設定する。
				portObj.LineStyle.LineColor = colorInfo.Color;

				if( portObj.Connections.Count > 0 )
				{
					// cntConnections is never advanced, so for each port only the connection at
					// index 0 is examined.
					Node node = portObj.Connections[cntConnections].Container;
					if( node != null )
					{
						// A port counts as connected only when its connector is an
						// AbstractQnXPartsBranchLine with both head and tail end points attached;
						// a connector with one free end leaves the port marked empty.
						if( ((IBaseShapeIF)node).BizService is AbstractQnXPartsBranchLine &&
							((ConnectorBase)node).TailEndPoint != null &&
							((ConnectorBase)node).HeadEndPoint != null )
						{
							this.ShapeNode.Ports[cntPorts].FillStyle.ForeColor = colorInfo.Color;
							isConnection = true;
						}
					}
				}

				if( !isConnection )
				{
					// Ports with no qualifying branch line are filled with the empty-port color
					// instead of the line color.
					this.ShapeNode.Ports[cntPorts].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
				}

				// The flag is reset for each port so that one connected port does not mark the
				// following ports as connected.
				isConnection = false;
				cntPorts++;
			}

			//Pairのテキストも線の色に合わせる
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBasePartsShapeIF biz = this.ShapeNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBasePartsShapeIF;
			// The shape node's Pair, when it is a TextNode, takes the line color so its label
			// matches the line; a Pair of any other type, or none, is skipped.
			TextNode node2 = biz.Pair as TextNode;

			if( node2!=null )
			{
				node2.FontColorStyle.Color = info.Color;
			}

		}


		/// <summary>
		/// ネットワークモードをColorInfo
		/// UnitNetworkType → ColorIndex
		/// </summary>
		/// <param name="mode">ネットワーク種別</param>
		/// <returns>線の色のインデックス</returns>
		protected syroBex.Navigator.Config.Utility.ColorIndex GetColorIndexFromUnitNetworkType( NetworkType mode )
		{
			syroBex.Navigator.Config.Utility.ColorIndex colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.DEFAULT_NETWORK;

			switch( mode )
			{
				case NetworkType.ENONETWORKTYPE:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.None;
					break;
				}
				case NetworkType.OPTICAL:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.OPTIC;
					break;
				}
				case NetworkType.BASIC:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.BASIC;
					break;
				}
				// FL_WIRING_D_I and FL_WIRING_DET share one color index, as do BACNET and
				// BACNET_NETWORK below.
				case NetworkType.FL_WIRING_D_I:
				case NetworkType.FL_WIRING_DET:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.FL_WIRING_DET;
					break;
				}
				case NetworkType.ENIP:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.CMODE_EIP;
					break;
				}
				case NetworkType.BACNET:
				case NetworkType.BACNET_NETWORK:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.CMODE_BACNET;
					break;
				}
				case NetworkType.MELSEC:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.CMODE_MELSEC;
					break;
				}
				case NetworkType.DEVICENET:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.DEVICENET;
					break;
				}
				case NetworkType.ECC_LINK:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.CCLINK;
					break;
				}
				case NetworkType.MODBUS:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.MODBUS;
					break;
				}
				case NetworkType.WIRING_SPECIFIC:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.WIRING_SPECIFIC;
					break;
				}
				case NetworkType.EXTENSION:
				{
					colorIndex = syroBex.Navigator.Config.Utility.ColorIndex.EXTENSION;
					break;
				}
				// Any NetworkType value not listed above, including defined ones, throws
				// InvalidEnumArgumentException instead of falling back to a default color.
				default:
					 throw new InvalidEnumArgumentException();
			}
			return colorIndex;
		}

		/// <summary>
		/// ネットワーク種別に応じた線の色を取得する
		/// </summary>
		/// <returns>線の色情報</returns>
		protected virtual ColorInfo GetColorInfo()
		{
			// The model is read as SCNetworkBase, and its NetworkType alone chooses the color.
			SCNetworkBase sc = this.PartsAttributes.GetObject() as SCNetworkBase;

			ColorIndex colorIndex = GetColorIndexFromUnitNetworkType( sc.NetworkType );

			return this.PartsAttributes.DataManager.GetColorInfo( colorIndex );
		}

		#endregion


		#region Public メソッド
		/// <summary>
		/// NodeへSCObjectを設定する。
		/// 回線、Basicネットワークで共通の処理
		/// </summary>
		public override void InitializeNode( bool isReLoad )
		{
			// A model of any other type is rejected before the base initialization runs.
			if( !(this.PartsAttributes.GetObject() is SCNetworkBase) &&
				!(this.PartsAttributes.GetObject() is SCUnitConfigAbstract) )
			{
				throw new InvalidOperationException();
			}

			base.InitializeNode( isReLoad );
		}

		/// <summary>
		/// ツールチップ表示に使用する文字列を返す
		/// </summary>
		/// <returns>ツールチップに表示する文字列</returns>
		public override string GetToolTipHint()
		{
			StringBuilder buf = new StringBuilder();

			//回線は、表示名称が異なる
			if( ObjectType.EASLINKUNIT != this.PartsAttributes.GetObject().ObjectType )
			{
				// Ordinary objects get the object-name caption; EASLINKUNIT objects get the
				// link-type caption instead.
				buf.Append( MSGResources.IDS_TOOLTIP_OBJECTNAME );
				buf.Append( MSGResources.IDS_ALL_PARAGRAPH );
			}
			else
			{
				buf.Append( MSGResources.IDS_TOOLTIP_ASLINKTYPE );
				buf.Append( MSGResources.IDS_ALL_PARAGRAPH );
			}

			buf.Append( this.PartsAttributes.GetObject().ObjectName );
			buf.Append( this.GetObjectID() );
			buf.Append( MSGResources.IDS_ALL_PARAGRAPH );
			buf.Append( GetToolTipHintComment() );
			// Unlike the figure tooltip, the text is returned as built, including any trailing
			// paragraph break from the comment.
			return buf.ToString();
		}

		/// <summary>
		/// ショートカットメニューの状態を返す。
		/// 網線編集、結線編集メニューは表示しない
		/// </summary>
		/// <param name="menuID">メニューの種類</param>
		/// <returns>メニューの状態</returns>
		public override MenuStatus GetShortCutMenu( MenuKind menuID )
		{
			// Values cast into MenuKind that match no defined member are rejected, so only real
			// menu kinds reach the checks below.
			if( !Enum.IsDefined( typeof( MenuKind ), menuID ) )
			{
				// 定義された列挙子以外が指定された場合は例外をスロー
				throw new ArgumentOutOfRangeException();
			}
			// ショートカットメニューの状態を格納
			MenuStatus ms = MenuStatus.INVISIBLE;

			//メニューが 網線編集or結線編集 の場合は、表示しない
			if( menuID == MenuKind.NETWORK || menuID == MenuKind.WIRING )
			{
				// For NETWORK and WIRING the base class is never consulted, so these two menus
				// stay hidden whatever the base would return.
				ms = MenuStatus.INVISIBLE;
			}
			else
			{
				//それ以外の場合、 抽象クラスの  ユニットパーツのショートカットメニュー
				ms = base.GetShortCutMenu( menuID );
			}

			return ms;
		}

		/// <summary>
		/// 線の色を変更する
		/// </summary>
		public override void ChangeColor()
		{
			// Recoloring reruns the full line and port setup, so port fill colors are recomputed
			// from the current connections each time.
			SetLineProperties();
		}

		/// <summary>
		/// SCObjectを反映して、Nodeを更新する
		/// </summary>
		public override void UpdateNodeBySCObject()
		{
			//----------------------------------------
			// 各パーツ固有の属性反映処理
			//----------------------------------------
			this.ChangeProperty();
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
