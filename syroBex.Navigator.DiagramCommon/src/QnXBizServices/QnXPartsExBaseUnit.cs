/*
 * A base unit that reports one more slot than its base class and shifts slot number and index
 * conversions by one to match. A port's connect point type can be taken from the part's
 * connection-point property list, with the base type used as the fallback. The allocated slot
 * number adds the slot counts of the units placed before this one in the group connected to the
 * basic unit. GetBaseUnitGroup walks the connected units left and then right, stopping at any unit
 * already listed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices {
	/// <summary>
	/// シーケンサエディタのパーツのビジネスロジック（基本ユニット・二重昇圧ユニットが接続できる特殊品のベースユニット）を表すクラスです。
	/// </summary>
	[Serializable]
	public class QnXPartsExBaseUnit : QnXPartsBaseUnit {

		#region コンストラクタ

		/// <summary>
		/// 図形パーツを新規作成する場合のコンストラクタです
		/// </summary>
		public QnXPartsExBaseUnit() {
		}

		/// <summary>
		/// 図形パーツのコピー元を指定生成する場合のコンストラクタです
		/// </summary>
		/// <param name="src">コピー先の図形パーツ</param>
		public QnXPartsExBaseUnit( QnXPartsExBaseUnit src )
			: base( ( QnXPartsBaseUnit ) src ) {
		}

		#endregion コンストラクタ

		#region インターフェース定義:ICloneableIF を実装

		/// <summary>
		/// コピーを作成します
		/// </summary>
		/// <returns>作成された新しいオブジェクト</returns>
		public override object Clone() {
			return new QnXPartsExBaseUnit( this );
		}

		#endregion インターフェース定義:ICloneableIF を実装

		#region 抽象メソッドのオーバーライド

		/// <summary>
		/// パーツに対するConnectPointTypeを取得します
		/// </summary>
		/// <param name="port">判別するポート</param>
		/// <returns>ポートに対応するConnectPointType</returns>
		public override ConnectPointType GetConnectPointType( BaseConnectionPoint port ) {
			// This base result is kept whenever the property list has no entry for this port.
			ConnectPointType connection = base.GetConnectPointType( port );

			Node pNode = port.Container;
			// The port's position in its owning node's port list indexes ConnectionTypeArray, and
			// IndexOf gives -1 for a missing port, which fails the range check.
			int nIndex = pNode.Ports.IndexOf( port );
			SCPropertyConnectionPoint portObj = ((IBaseShapeIF)pNode).BizService.PartsAttributes.SCObject.GetPropertyInfo( PropertyType.EPROPERTYCONNECTIONPOINT ) as SCPropertyConnectionPoint;
			if( null != portObj &&
				0 <= nIndex &&
				( int )portObj.ConnectionTypeArray.Count > nIndex ) {
				// For example, a port at index 2 with three array entries takes entry 2, but with
				// only two entries it keeps the base type.
				connection = ( ConnectPointType )portObj.ConnectionTypeArray[ nIndex ];
			}

			return connection;
		}

		/// <summary>
		/// スロットの総数を(追加してるため1)取得します
		/// </summary>
		/// <returns>スロット総数</returns>
		public override int GetNumberSlotCount() {

			// 特殊品ベースに二重昇圧と基本ユニットが接続している場合はスロットを1つ追加した
			return ( base.GetNumberSlotCount() + 1 );
		}

		/// <summary>
		/// スロット番号から内部配列に格納されているスロットのインデックスを算出します
		/// </summary>
		/// <param name="iSlotNumber">スロット番号</param>
		/// <returns>内部配列に格納されているスロットのインデックス</returns>
		public override int GetSlotIndexFromNumber( int iSlotNumber ) {

			// 特殊品ベースに二重昇圧と基本ユニットが接続している場合はスロットを1つ追加した
			return ( base.GetSlotIndexFromNumber( iSlotNumber ) - 1 );
		}

		/// <summary>
		/// 内部配列に格納されているスロットのインデックスからスロット番号を算出します
		/// </summary>
		/// <param name="iSlotIndex">内部配列に格納されているスロットのインデックス</param>
		/// <returns>スロット番号</returns>
		public override int GetSlotNumberFromIndex( int iSlotIndex ) {

			// This adds one while GetSlotIndexFromNumber subtracts one, so the pair stay inverse
			// to each other as long as the base pair are.
			return ( base.GetSlotNumberFromIndex( iSlotIndex ) + 1 );
		}

		/// <summary>
		/// 左端に位置する基本ユニットに対するスロット番号を取得します
		/// </summary>
		/// <param name="iSlotIndex">内部配列に格納されているスロットのインデックス</param>
		/// <returns>スロット番号</returns>
		public override int GetAllocatedSlotNumber( int iSlotIndex ) {
			// The method returns -1 when there is no group, when this unit is not in it, or when
			// the local slot number is negative.
			int iSlotNumber = -1;
			List<QnXBaseUnitBitmap> lstNode = this.GetBaseUnitGroupConnectedToBasic();
			if( null == lstNode ) {
				return iSlotNumber;
			}

			// 自分が左から何番目に接続されているかを調べる
			QnXBaseUnitBitmap baseNode = this.ShapeNode as QnXBaseUnitBitmap;
			// The list position gives the number of units counted before this one.
			int iPosition = lstNode.IndexOf( baseNode );

			// 接続していない場合は通常処理
			if( 0 > iPosition ) {
				return iSlotNumber;
			}

			// 自分が接続されている基本ユニットの割り当てのスロットを求める
			iSlotNumber = this.GetSlotNumberFromIndex( iSlotIndex );
			if( 0 > iSlotNumber ) {
				return iSlotNumber;
			}

			// 自分以外の基本ユニットグループの割り当てスロット数を求める
			QnXBaseUnitBitmap targetNode = null;
			int iTargetCount = 0;
			// Each earlier unit that is a QnXPartsBaseUnit adds its virtual slot count, and null
			// entries or other parts add nothing. For example, at position 2 with earlier units
			// reporting 5 and 6 slots, a local slot number of 3 becomes 14.
			for( int i = 0; i < iPosition; i++ ) {
				targetNode = lstNode[ i ];
				if( null != targetNode ) {
					QnXPartsBaseUnit targetPart = targetNode.BizService as QnXPartsBaseUnit;
					if( null != targetPart ) {
						iTargetCount = targetPart.GetNumberSlotCount();
						iSlotNumber += iTargetCount;
					}
				}
			}

			return iSlotNumber;
		}

		/// <summary>
		/// 自分が接続されている基本ユニットのグループを取得します
		/// </summary>
		/// <returns>自分が接続されている基本ユニットのリスト</returns>
		/// <remarks>自分&lt;==&gt;接続ユニットの順番（左から右へ）で返却</remarks>
		public override List<QnXBaseUnitBitmap> GetBaseUnitGroup() {

			// リスト作成
			List<QnXBaseUnitBitmap> lstBaseUnits = new List<QnXBaseUnitBitmap>();

			// 左にある先頭のパートまで進む
			QnXBaseUnitBitmap pCurrent = this.ShapeNode as QnXBaseUnitBitmap;

			// The left walk inserts each predecessor at the front and stops at a unit it has
			// already listed. If the walk comes back to this unit, that unit goes in at the front
			// and the right walk below stops at once.
			for( QnXBaseUnitBitmap pUnit = this.GetPreConnectedBaseUnit( pCurrent ); null != pUnit; pUnit = this.GetPreConnectedBaseUnit( pUnit ) ) {
				if( true == lstBaseUnits.Contains( pUnit ) ) {
					break;
				}

				// Each unit is inserted at the front, so the left side is listed from the far left
				// end towards this unit.
				lstBaseUnits.Insert( 0, pUnit );
			}

			// 右にある末尾のパートまで進む
			while( null != pCurrent ) {
				// The same guard stops the right walk at the first unit that is already in the
				// list.
				if( true == lstBaseUnits.Contains( pCurrent ) ) {
					break;
				}

				lstBaseUnits.Add( pCurrent );

				pCurrent = this.GetNextConnectedBaseUnit( pCurrent );
			}

			// For a chain A-B-this-C, the result is [A, B, this, C].
			return lstBaseUnits;
		}

		#endregion 抽象メソッドのオーバーライド
	}
}
