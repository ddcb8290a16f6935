using System;

namespace syroBex.Navigator.Config.MSFData
{
    /// <summary>
	/// オプション<br/>
	/// SOptionInfoの構造体
	/// </summary>
	[Serializable]
    public class OptionInfo : System.ICloneable
    {
		/// <summary>
		/// Type:System.Boolean<br/>
		/// オブジェクトＩＤと共に表示
		/// </summary>
		private bool m_bShowObjectID;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// インポート時にページ分割点ごとにページ移す
		/// </summary>
		private bool m_bShowPageSeparate;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// 新ユニットをキャビネットに追加した際にもパラメータダイアログを表示
		/// </summary>
		private bool m_bShowParameterInfo;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// 新規にシステム構成上にGOTオブジェクトを追加するたびに、「GOTの設定」ダイアログを表示する
		/// </summary>
		private bool m_bShowNewGOTMessage;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// LCPUのラベルエディタ画面上でダブルクリックした場合に、確認メッセージを表示する
		/// </summary>
		private bool m_bShowLCPUDBClickMessage;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// 新規に下位システムに一般ユニット、特殊ユニットを追加したときに、確認メッセージを表示する
		/// </summary>
		private bool m_bShowNewGeneralUnitMessage;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// 新規にRnENCPUか冗長側基板を追加したときに、確認メッセージを表示する
		/// </summary>
		private bool m_bShowNewRnENCPUMessage;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// IP アドレスプロジェクト割り当てパラメータ不一致時に、「Navigator x (σ)」を使用してプロジェクトを装着品に割り当てる。
		/// </summary>
		private bool m_bShowProjectAssign;

		/// <summary>
		/// Type:System.Boolean<br/>
		/// オブジェクトＩＤと共に表示取得
		/// </summary>
		public bool ShowObjectID
		{
			// All flags default to false, because the default constructor sets none of them.
			get { return m_bShowObjectID; }
			set { m_bShowObjectID = value; }
		}

		/// <summary>
		/// Type:System.Boolean<br/>
		/// インポート時にページ分割点ごとにページ移す取得
		/// </summary>
		public bool ShowPageSeparate
		{
			get { return m_bShowPageSeparate; }
			set { m_bShowPageSeparate = value; }
		}

		/// <summary>
		/// Type:BOOL<br/>
		/// 新ユニットをキャビネットに追加した際にもパラメータダイアログを表示取得
		/// </summary>
		public bool ShowParameterInfo
		{
			get { return m_bShowParameterInfo; }
			set { m_bShowParameterInfo = value; }
		}

		/// <summary>
		/// Type:BOOL<br/>
		/// 新規にシステム構成上にGOTオブジェクトを追加するたびに、「GOTの設定」ダイアログを表示する取得
		/// </summary>
		public bool ShowNewGOTMessage
		{
			get { return m_bShowNewGOTMessage; }
			set { m_bShowNewGOTMessage = value; }
		}

		/// <summary>
		/// Type:BOOL<br/>
		/// LCPUのラベルエディタ画面上でダブルクリックした場合に、確認メッセージを表示する取得
		/// </summary>
		public bool ShowLCPUDBClickMessage
		{
			get { return m_bShowLCPUDBClickMessage; }
			set { m_bShowLCPUDBClickMessage = value; }
		}

		/// <summary>
		/// Type:BOOL<br/>
		/// 新規に下位システムに一般ユニット、特殊ユニットを追加したときに、確認メッセージを表示する取得
		/// </summary>
		public bool ShowNewGeneralUnitMessage
		{
			get { return m_bShowNewGeneralUnitMessage; }
			set { m_bShowNewGeneralUnitMessage = value; }
		}

		/// <summary>
		/// Type:BOOL<br/>
		/// 新規にRnENCPUか冗長側基板を追加したときに、確認メッセージを表示する取得
		/// </summary>
		public bool ShowNewRnENCPUMessage
		{
			get { return m_bShowNewRnENCPUMessage; }
			set { m_bShowNewRnENCPUMessage = value; }
		}

		/// <summary>
		/// Type:BOOL<br/>
		/// IP アドレスプロジェクト割り当てパラメータ不一致時に、「Navigator x (σ)」を使用してプロジェクトを装着品に割り当てる。取得
		/// </summary>
		public bool ShowProjectAssign
		{
			// This flag belongs to the project-assign dialog that is described in the field
			// comment.
			get { return m_bShowProjectAssign; }
			set { m_bShowProjectAssign = value; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OptionInfo()
			: base()
		{

		}

		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		public OptionInfo( OptionInfo src )
		{
			if ( src == null ) {
				// A null source is rejected with ArgumentNullException.
				throw new System.ArgumentNullException();
			}

            // Every option is a bool, so assignment copies it completely.
            m_bShowObjectID      = src.m_bShowObjectID;
			m_bShowPageSeparate  = src.m_bShowPageSeparate;
			m_bShowParameterInfo = src.m_bShowParameterInfo;
			m_bShowNewGOTMessage = src.m_bShowNewGOTMessage;
			m_bShowLCPUDBClickMessage = src.m_bShowLCPUDBClickMessage;
			m_bShowNewGeneralUnitMessage = src.m_bShowNewGeneralUnitMessage;
			m_bShowNewRnENCPUMessage = src.m_bShowNewRnENCPUMessage;
			m_bShowProjectAssign = src.m_bShowProjectAssign;
		}

		/// <summary>
		/// コピーメソッド
		/// </summary>
		public virtual object Clone()
		{
			// Clone goes through the copy constructor, so a new option flag must also be copied
			// there or it will reset to false in clones.
			return new OptionInfo( this );
		}
    }
}
