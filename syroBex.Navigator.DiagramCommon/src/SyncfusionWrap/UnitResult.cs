/*
 * A mutable bundle of what one unit operation passes around. It holds the mode, the selected and
 * unit nodes, the Shift and drag flags and the mouse point. It also holds the slot, the
 * replacement list, the replacement unit keys and index, the Ctrl+Alt+N state and a view-update
 * flag.
 */
using System.Collections;
using System.Drawing;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// As a struct it is copied on assignment, but its NodeCollection and ArrayList fields still
	/// point to the same collections, so changes to them show through every copy.
	/// </summary>
	public struct UnitResult
	{
		public KindMode			m_eMode;				// ワーク台モード
		public NodeCollection	m_nSelectNodes;			// 選択ノード
		public bool				m_bFlag;				// [Shift]キー
		public NodeCollection	m_nInNodes;				// ユニットノード
		public string			m_strObjectName;		// 対象オブジェクトのオブジェクト名
		public PointF			m_pPointMouse;			// 選択位置座標
		public bool				m_bDragFlag;			// 移動中のフラグ（D&D中かどうか）
		public BaseSlot			m_slotPoint;			// 使用するスロットの値
		public ArrayList		m_listNode;				// ノード差し替え対象[速度アップ対応Ver.R8.04]
		public UnitKey			m_unitKey;				// 置き換え先のユニットキー
		public int				m_iIndex;				// 置き換え対象ユニットのインデックス番号
		public bool				m_bKeyDownTrinity;		// 「Ctrl+Alt+N」押下中のフラグ(ユニット置き換え)
		public NodeCollection	m_bKeyDownTrinityNodes;	// 「Ctrl+Alt+N」押下中のｺﾚｸｼｮﾝ(ユニット置き換え)
		public bool				m_bViewUpadateFlg;		// ビュー更新するかどうか
		public UnitKey			m_unitRobotKey;			// ロボットユニット置き換えの際、ユニットキーを格納する際に利用
	};

}
