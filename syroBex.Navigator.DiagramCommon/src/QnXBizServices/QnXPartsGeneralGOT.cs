/*
 * A general GOT part. Its tooltip lists the unit type, the object name with its ID, the
 * consumption current when it is positive, and the comment. Port colors follow the network type of
 * each active channel in the GOT parameter, or a CC-Link default on the first port when there is
 * no parameter info. Deletion adds the connected part nodes and their pairs to the base set. For
 * the RS port type, the port layout puts four ports near the corners of the bounding rectangle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices {

	/// <summary>
	/// シーケンサエディタのパーツのビジネスロジック（汎用GOT）を表すクラスです。
	/// </summary>
	[Serializable]
	public class QnXPartsGeneralGOT : QnXPartsCommonGOT {

		#region コンストラクタ

		/// <summary>
		/// 図形パーツを新規作成する場合のコンストラクタです
		/// </summary>
		public QnXPartsGeneralGOT() {
		}

		/// <summary>
		/// 図形パーツのコピー元を指定生成する場合のコンストラクタです
		/// </summary>
		/// <param name="src">コピー先の図形パーツ</param>
		public QnXPartsGeneralGOT( QnXPartsGeneralGOT src )
			: base( ( QnXPartsCommonGOT ) src ) {
		}

		#endregion コンストラクタ

		#region 抽象メソッドのオーバーライド

		/// <summary>
		/// ツールチップのヒント文字列を返却します。
		/// </summary>
		/// <returns>ツールチップ用のヒント表示文字列</returns>
		public override string GetToolTipHint() {
			StringBuilder hint = new StringBuilder();
			// Both the unit object and the shared unit info must have the expected types, and
			// otherwise an exception is thrown instead of returning a partial hint.
			SCGOTUnit objDatum = this.PartsAttributes.GetObject() as SCGOTUnit;
			if( null == objDatum ) {
				throw new NullReferenceException();
			}
			SharedUnitListAllInfo sharedUnitInfo = this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
			if( null == sharedUnitInfo ) {
				throw new NullReferenceException();
			}

			// ユニット種別
			hint.Append( MSGResources.IDS_TOOLTIP_UNITKIND );
			hint.Append( MSGResources.IDS_ALL_PARAGRAPH );
			hint.Append( this.PartsAttributes.UnitTypeName );
			hint.Append( MSGResources.IDS_ALL_PARAGRAPH );

			// オブジェクト名称
			hint.Append( MSGResources.IDS_TOOLTIP_OBJECTNAME );
			hint.Append( MSGResources.IDS_ALL_PARAGRAPH );
			hint.Append( objDatum.ObjectName );
			hint.Append( GetObjectID() );
			hint.Append( MSGResources.IDS_ALL_PARAGRAPH );

			// A zero or negative consumption current leaves out the whole current line.
			if( 0 < sharedUnitInfo.ConsumptionCurrent ) {
				// 消費電流[mA]
				hint.Append( MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION );
				hint.Append( MSGResources.IDS_ALL_PARAGRAPH );
				hint.Append( GetCurrentUintToString( sharedUnitInfo.ConsumptionCurrent ) );
				hint.Append( MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1 );
				hint.Append( MSGResources.IDS_ALL_PARAGRAPH );
			}

			// コメント
			hint.Append( GetToolTipHintComment() );

			return DeleteEndOfLineParagraph( hint.ToString() );

		}

		/// <summary>
		/// 色できるものは色を変更します
		/// </summary>
		public override void ChangeColor() {
			// index and iPort never change, so the fallback branch colors only the first port, and
			// only the first connection of each port is inspected.
			int index = 0;
			int iPort = 0;
			NetworkType eType = NetworkType.ENONETWORKTYPE;
			// eColorIndex is not reset for each channel, so a channel whose type is neither
			// CC-Link wire nor class D reuses the previous channel's color, or the GOT color for
			// the first channel.
			ColorIndex eColorIndex = ColorIndex.GOT;
			ColorInfo colorInfo;

			//分岐線接続部分の色変更
			if( 0 < PartsAttributes.GetObject().ParameterInfoArray.Count ) {
				SCParameterGOT objPara = PartsAttributes.GetObject().GetParameterInfo( ParameterType.EPARAMETERGOT ) as SCParameterGOT;
				if( null == objPara ) {
					return;
				}

				foreach( SCParameterCH chInfo in objPara.CHArray ) {
					// Channels whose IF is 0 are skipped completely, and their ports keep their
					// colors.
					if( 0 == chInfo.IF ) {
						continue;
					} else {
						QnXCheckConnection pConnectCheck = new QnXCheckConnection();
						eType = pConnectCheck.GetNetworkTypeByCSCParameterCH( chInfo );
					}

					if( NetworkType.CCLinkWire == eType ) {
						eColorIndex = ColorIndex.NetworkType2;
					} else if( NetworkType.ClassTypeD == eType ) {
						eColorIndex = ColorIndex.NetworkType_CCLink;
					}
					colorInfo = this.PartsAttributes.DataManager.GetColorInfo( eColorIndex );
					// ConnectPointPos counts from 1, so position 1 maps to Ports[0].
					this.ShapeNode.Ports[ ( int ) chInfo.ConnectPointPos - 1 ].LineStyle.LineColor = colorInfo.Color;

					// The fill color changes only on a port that has a connection, and an
					// unconnected port keeps its fill.
					if( 0 < this.ShapeNode.Ports[ ( int ) chInfo.ConnectPointPos - 1 ].Connections.Count ) {
						Node pTmp = this.ShapeNode.Ports[ ( int ) chInfo.ConnectPointPos - 1 ].Connections[ iPort ].Container;
						// A branch line counts as joined only when both its tail and head end
						// points are set, and any other case gets the empty-port fill.
						if( ( ( IBaseShapeIF ) pTmp ).BizService is AbstractQnXPartsBranchLine
							&& null != ( ( ConnectorBase ) pTmp ).TailEndPoint
							&& null != ( ( ConnectorBase ) pTmp ).HeadEndPoint ) {

							// コネクタが結合されていて、分岐線が単品でなければ、ポートの色を変更しておく
							this.ShapeNode.Ports[ ( int ) chInfo.ConnectPointPos - 1 ].FillStyle.ForeColor = colorInfo.Color;
						} else {
							this.ShapeNode.Ports[ ( int ) chInfo.ConnectPointPos - 1 ].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
						}
					}
				}
			} else {
				// 廃止情報は使用しない

				if( 0 >= this.ShapeNode.Ports.Count ) {
					//ポートが存在しない場合の対応
					return;
				}
				// With no parameter info, the first port gets the CC-Link line color and the
				// empty-port fill.
				colorInfo = this.PartsAttributes.DataManager.GetColorInfo( ColorIndex.NetworkType_CCLink );
				this.ShapeNode.Ports[ index ].LineStyle.LineColor = colorInfo.Color;
				this.ShapeNode.Ports[ index ].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
			}
		}

		/// <summary>
		/// パーツ削除時、phantomの図形情報を返却します
		/// </summary>
		/// <returns>削除対象となった図形情報のコレクション</returns>
		public override NodeCollection GetDeleteNodes() {
			// Connection nodes that implement IBasePartsShapeIF are added together with their
			// non-null Pair, and any other node is left out.
			NodeCollection nodes = base.GetDeleteNodes();

			// 接続コネクタを消すとともに、パーツから接続できる分岐線を削除する
			NodeCollection connectionNodes = this.GetConnectionNodes();
			if( null == connectionNodes ) {
				throw new NullReferenceException();
			}
			foreach( Node node in connectionNodes ) {
				IBasePartsShapeIF shapeNode = node as IBasePartsShapeIF;
				if( null != shapeNode ) {
					nodes.Add( node );
				}

				if( null != shapeNode && null != shapeNode.Pair ) {
					nodes.Add( shapeNode.Pair );
				}
			}
			return nodes;
		}

		#endregion 抽象メソッドのオーバーライド

		#region インターフェース定義:ICloneableIF を実装

		/// <summary>
		/// コピーを作成します
		/// </summary>
		/// <returns>作成された新しいオブジェクト</returns>
		public override object Clone() {
			return new QnXPartsGeneralGOT( this );
		}

		#endregion

		#region 仮想メソッド

		//
		// ************ 注意 *************
		// このクラスにI/F生成、図形生成の処理を追加する場合は QnXTableMap.GetPartsList() において
		// このクラスのインスタンス生成する前にFactryが図形生成時に動いていないかの判別処理を記述してください
		// ***** 最上位の汎用GOTには特殊品の判別を行わない ******
		//
		/// <summary>
		/// 通信コネクタ用のポートの配置を設定する
		/// </summary>
		protected override void CreateConnectionPointLayout() {
			QnXBitmap shape = this.ShapeNode as QnXBitmap;
			UnitInfo unitDatum = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
			// When the node is not a QnXBitmap or the specific unit info is not a UnitInfo, no
			// ports are created.
			if( null != shape &&
				null != unitDatum ) {
				GOTPortType ePortType = unitDatum.GOTPortType;
				List<ConnectionPointLayout> layouts = new List<ConnectionPointLayout>();

				float f_width = this.ShapeNode.BoundingRectangle.Size.Width;
				float f_height = this.ShapeNode.BoundingRectangle.Size.Height;
				ConnectionPointLayout layout = new ConnectionPointLayout();

				//※この図の番号順でポートを増やしていかないと、ＣｏｎｎｅｃｔｉｏｎＰｏｉｎｔ.NameとＦＦ１２で使用しているインデックスが一致しなくなります。
				if( GOTPortType.RS == ePortType ) {
					// Port i uses column i % 2 and row i / 2. For a 200 by 100 node, this gives
					// (72,8), (128,8), (72,92) and (128,92), in that order.
					for( int i = 0; 4 > i; ++i ) {
						layout = new ConnectionPointLayout();
						float f_LRposition = 0;
						float f_UDposition = 0;

						layout.PositionType = Position.Custom;
						if( 0 == ( i % 2 ) ) {
							f_LRposition = 72;
						} else {
							f_LRposition = f_width - 72;
						}
						if( 1 > ( i / 2 ) ) {
							f_UDposition = 8;
						} else {
							f_UDposition = f_height - 8;
						}

						layout.Offset = new SizeF( f_LRposition, f_UDposition );
						layout.ConnectionsLimit = 0;
						layouts.Add( layout );
					}
				} else {
					// Any GOT port type other than RS throws, so only RS units get ports here.
					throw new InvalidEnumArgumentException();
				}

				if( 0 < layouts.Count ) {
					// The layouts are passed in list order, which fixes the port order that the
					// note above depends on.
					shape.CreateConnections( layouts );
				}
			}
		}

		#endregion 仮想メソッド
	}
}
