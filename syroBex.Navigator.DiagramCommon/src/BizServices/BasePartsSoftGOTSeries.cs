/*
 * Specializes the GOT-series part for software GOT, changing three behaviours of the base part:
 * which shortcut menus are available, how a diagram port's connection type is read, and how port
 * colours are set. Port-related work maps each port to the channel parameter whose ConnectPointPos
 * is the port's 1-based index in ShapeNode.Ports. Both port methods read the channel list from the
 * part's Normal parameter info, which must hold an SCParameterGOT.
 */
using System;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
namespace syroBex.Navigator.DiagramCommon.BizServices {
	/// <summary>
	/// 部品情報（ソフトウェアGOTシリーズ）を管理・操作するクラス
	/// </summary>
	[Serializable]
	public class BasePartsSoftGOTSeries : BasePartsGOTSeries {
		#region 標準メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public BasePartsSoftGOTSeries() {
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="src">部品情報（ソフトウェアGOTシリーズ）</param>
		public BasePartsSoftGOTSeries( BasePartsGOTSeries src ) : base( src ) {
		}


		/// <summary>
		/// シリアライズ用コンストラクタ
		/// </summary>
		protected BasePartsSoftGOTSeries( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context ) : base( info, context ) {
		}


		/// <summary>
		/// クローン作成メソッド
		/// </summary>
		public override object Clone() {
			// Builds the copy through the copy constructor, so the clone keeps this derived type
			// rather than becoming a plain BasePartsGOTSeries.
			return new BasePartsSoftGOTSeries( this );
		}
		#endregion


		#region ショートカットメニューが示す状態取得メソッド
		/// <summary>
		/// メニューを実行可能かどうかを調査する。
		/// </summary>
		/// <param name="menuID">取得する状態のメニューを指定します</param>
		/// <returns><b>MenuStatus</b>メニューの状態</returns>
		public override MenuStatus GetShortCutMenu( MenuKind menuID ) {
			MenuStatus retMenuStatus = MenuStatus.unavailable;

			// Spec connection, station configuration and open communication are always reported
			// unavailable here, without asking the base class.
			if ( ( menuID == MenuKind.SpecConnection ) || (menuID == MenuKind.StationConfig) || (menuID == MenuKind.OpenCommunication) ) {
				retMenuStatus = MenuStatus.unavailable;
				return retMenuStatus;
			}

			// Every other menu gets the status that the base GOT-series part decides.
			retMenuStatus = base.GetShortCutMenu( menuID );


			return retMenuStatus;
		}
		#endregion


		#region GetConnectPointTypeメソッド

		/// <summary>
		/// 指定したポートのタイプを取得する
		/// </summary>
		/// <param name="port">接続ポート</param>
		public override ConnectPointType GetConnectPointType( SyncfusionWrap.BaseConnectionPoint port ) {
			// A null port and a port that does not belong to this shape's node are rejected with
			// different exception types.
			if ( port == null ) {
				throw new ArgumentNullException();
			}

			int portIndex = this.ShapeNode.Ports.IndexOf( port );
			if ( portIndex < 0 ) {
				throw new ArgumentException();
			}

			ConnectPointType connectPointType = ConnectPointType.Unknown;

			SCObject ctrlObject = PartsAttributes.SCObject;
			SCParameterGOT scParameterGOT = ctrlObject.GetParameterInfo( ParameterType.Normal ) as SCParameterGOT;

			// 接続点位置情報は１オリジンで保管する。
			int iPointPos = portIndex + 1;

			// Example: the port at index 0 matches the channel whose ConnectPointPos is 1; if no
			// channel claims that position, the result stays Unknown.
			SCParameterCH scParameterCH = scParameterGOT.CHArray.Find( paramCH => paramCH.ConnectPointPos == iPointPos );
			if ( scParameterCH != null ) {
				// A CPU interface makes the port an input, Ethernet makes it an Ethernet point,
				// and any other interface makes it an output.
				if ( scParameterCH.IF == CommIF_Type.CPU ) {
					connectPointType = ConnectPointType.IN;
				}
				else if ( scParameterCH.IF == CommIF_Type.Ethernet ) {
					connectPointType = ConnectPointType.ETHER;
				}
				else {
					connectPointType = ConnectPointType.OUT;
				}
			}

			return connectPointType;
		}
		#endregion

		/// <summary>
		/// Colours each port from its channel's network type, or gives the first port default
		/// colours when the part has no parameter info.
		/// </summary>
		public override void ChangeColor() {
			int nc = 0;
			int nc1 = 0;
			NetworkType netType = NetworkType.ENONETWORKTYPE;
			// Declared outside the loop, so a channel whose network type is neither Ethernet nor
			// Link reuses the colour index from the previous channel, or BaseCol for the first.
			ColorIndex colIndex = ColorIndex.BaseCol;

			ColorInfo realColorInfo = new ColorInfo();
			if (this.PartsAttributes.GetObject().ParameterInfoArray.Count > 0)
			{
				SCParameterGOT scPara = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.Normal) as SCParameterGOT;
				// A part whose Normal parameter is not SCParameterGOT keeps its current colours.
				if( scPara == null ){
					return;
				}

				foreach (SCParameterCH scpCh in scPara.CHArray)
				{
					// Channels with no interface are skipped and their ports keep their colours.
					if( scpCh.IF != CommIF_Type.No ){
						BaseCheckConnection conChk = new BaseCheckConnection();
						netType = conChk.GetNetworkTypeByCSCParameterCHForSoftGOT(scpCh);
						if( netType == NetworkType.EETHERNET){
							colIndex = ColorIndex.EtherCol;
						}else if( netType == NetworkType.Link){
							colIndex = ColorIndex.ExCol;
						}
						
						realColorInfo = PartsAttributes.DataManager.GetColorInfo(colIndex);
						// ConnectPointPos is 1-based, so 1 is subtracted to index the port
						// collection.
						this.ShapeNode.Ports[(int)scpCh.ConnectPointPos - 1].LineStyle.LineColor = realColorInfo.Color;
						if (this.ShapeNode.Ports [(int)scpCh.ConnectPointPos - 1].Connections.Count > 0) {
							//ジャンパー線との接続だけの場合は、灰背景色にする。
							Syncfusion.Windows.Forms.Diagram.Node n = this.ShapeNode.Ports [(int)scpCh.ConnectPointPos - 1].Connections [nc1].Container;
							// The fill takes the network colour only when that connector is a
							// branch line with both its head and tail end points attached.
							if (((SyncfusionWrap.IBaseShapeIF)n).BizService is BasePartsBranchLine && ((Syncfusion.Windows.Forms.Diagram.ConnectorBase)n).TailEndPoint != null && ((Syncfusion.Windows.Forms.Diagram.ConnectorBase)n).HeadEndPoint != null) {
								this.ShapeNode.Ports [(int)scpCh.ConnectPointPos - 1].FillStyle.ForeColor = realColorInfo.Color;
							} else {
								this.ShapeNode.Ports [(int)scpCh.ConnectPointPos - 1].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
							}
						}
					}
				}
			}else if(this.ShapeNode.Ports.Count > 0)
			{
				// Only the first port is coloured in this case, because nc stays 0.
				realColorInfo = PartsAttributes.DataManager.GetColorInfo(ColorIndex.ExCol);
				this.ShapeNode.Ports[nc].LineStyle.LineColor = realColorInfo.Color;
				this.ShapeNode.Ports[nc].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
			}
		}
	}
}
