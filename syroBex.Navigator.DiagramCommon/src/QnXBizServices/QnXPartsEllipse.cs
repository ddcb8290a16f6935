/*
 * An ellipse figure part that copies itself through its copy constructor and hands both initial
 * placement and property changes to the text-part handling it inherits. After initial placement it
 * also copies the node's current Z order into the DrawOrder of the attribute object reached
 * through the node's own BizService.
 */
using System;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices {
	/// <summary>
	/// シーケンサエディタのパーツのビジネスロジック（円）を表すクラスです。
	/// </summary>
	[Serializable]
	public class QnXPartsEllipse : AbstractQnXPartsFigure {

		#region コンストラクタ

		/// <summary>
		/// 図形パーツを新規作成する場合のコンストラクタです
		/// </summary>
		public QnXPartsEllipse() {
		}

		/// <summary>
		/// 図形パーツのコピー元を指定生成する場合のコンストラクタです
		/// </summary>
		/// <param name="src">コピー先の図形パーツ</param>
		public QnXPartsEllipse( QnXPartsEllipse src )
			: base( ( AbstractQnXPartsFigure ) src ) {
		}

		#endregion コンストラクタ

		#region インターフェース定義:ICloneableIF を実装

		/// <summary>
		/// コピーを作成します
		/// </summary>
		/// <returns>作成された新しいオブジェクト</returns>
		public override object Clone() {
			// The copy constructor only passes the source to the base copy constructor, so
			// everything copied comes from there.
			return new QnXPartsEllipse( this );
		}

		#endregion

		#region 抽象メソッドのオーバーライド

		/// <summary>
		/// 初期配置時の処理をインプリメントします。
		/// </summary>
		/// <param name="isReLoad">対象ファイルの読み込み中か否かを示す値（true：読み込み中）</param>
		public override void InitializeNode( bool isReLoad ) {
			// The text initialization runs before the Z order copy, so DrawOrder takes the node's
			// Z order as it stands after this call.
			InitializeNodeForText( isReLoad );

			// テキスト系のパーツは、DrawOrderを同期させる
			( ( IBaseShapeIF ) this.ShapeNode ).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
		}

		/// <summary>
		/// アプリケーションプロパティ（図形パーツの属性）変更時の処理をインプリメントします
		/// </summary>
		public override void ChangeProperty() {
			// Property changes use only the shared text-part handling and add nothing specific to
			// the ellipse.
			ChangePropertyForText();
		}

		#endregion
	}
}
