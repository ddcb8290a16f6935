using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
	public class StringResource
	{
		/// <summary>
		/// Eagerly built singleton; the private constructor means no other instance can exist.
		/// </summary>
		private static StringResource m_OwnInstance = new StringResource();

		/**
		 * <summary>
		 * メンバ変数【m_StringTable】 (ワーク領域 - 文字列取得用) </summary>
		 */
		private StringTable m_StringTable;


		/**
		 * <summary>
		 * プロパティ「Instance」 (静的プロパティ - このクラスのインスタンスを取得) </summary>
		 */
		public static StringResource Instance
		{
			get
			{
				// ※ このプロパティを使用する場合は、このクラスの取得処理でインスタンスを生成している必要がある。
				return m_OwnInstance;
			}
		}



		/**
		 * <summary>
		 * コンストラクタ (文字列テーブルの初期化) </summary>
		 */
		private StringResource()
		{
			// The table is created once, when the static field m_OwnInstance is initialized, so
			// every caller shares the same table and culture.
			m_StringTable = StringTable.CreateStringTable<StringResource>(this);
		}

		/**
		 * <summary>
		 * 自クラスのインスタンスを取得する。</summary>
		 * 
		 * <returns>
		 * 自インスタンス</returns>
		 * 
		 * <remarks>
		 * 文字列テーブルアクセスのために引き渡すreadonly変数。</remarks>
		 */
		public static StringResource GetInstance()
		{
			// The local copy is never read; the method returns the same object as the Instance
			// property.
			StringResource l_dummy = m_OwnInstance;

			return m_OwnInstance;
		}


		/**
		 * <summary>
		 * 文字列テーブルの文字取得</summary>
		 * 
		 * <param name="StringID">
		 * (I) 対応する文字列ID</param>
		 * 
		 * <returns>
		 * 文字列</returns>
		 */
		public string GetString(GXW3StringID StringID)
		{
			// The lookup is delegated straight to the table; no caching or fallback happens here.
			return m_StringTable.GetString(StringID);
		}


		/**
		 * <summary>
		 * 現在のカルチャに対応するコードページの取得</summary>
		 * 
		 * <returns>
		 * コードページ</returns>
		 * 
		 * <remarks>
		 * 通常はこの処理を呼ぶ必要はありません。
		 * VHEGridなど一部の特殊なコントロールに対し、表示の書式設定の
		 * 概念がなく、デフォルトのコードページ（通常はCP1252）で入出力が
		 * 行われる場合に使用します。</remarks>
		 */
		public int GetCodePage()
		{
			// カルチャ情報インスタンスの生成
			System.Globalization.CultureInfo l_CultureInfo
				= new System.Globalization.CultureInfo(m_StringTable.GetCulture());

			// 現在のカルチャに対応するコードページを返却
			return l_CultureInfo.TextInfo.ANSICodePage;
		}


		/**
		 * <summary>
		 * 現在のカルチャに対応する表示フォント名への変更</summary>
		 * 
		 * <param name="topControl">
		 * 引数 (I) 一番上のコントロール</param>
		 */
		public void ChangeFontInControl(System.Windows.Forms.Control topControl)
		{
			// 文字ブレ防止に最後に呼ぶ特定関数
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(topControl, m_StringTable.GetFontName());
			// 韓国語、繁体字中国語はフォントを変更する
			if (("ko-KR" == m_StringTable.GetCulture())   // 韓国語
				|| ("zh-TW" == m_StringTable.GetCulture()))	// 繁体字中国語
			{

				// Point size 8 is reapplied here for ko-KR and zh-TW only, after ChangeFontName
				// has run; name, style, charset and vertical flag are copied from the current
				// font, so only the size changes.
				int Size = 8;	// xamlに記載のあるフォントサイズ 
				// フォントサイズをFontSizeAdjustmentで変更してる為Graphicsはからで書き換える
				// 言語が韓国語、繁体字中国語の場合フォントを変更する
				topControl.Font = new System.Drawing.Font(topControl.Font.Name, Size,
					topControl.Font.Style, System.Drawing.GraphicsUnit.Point,
					topControl.Font.GdiCharSet, topControl.Font.GdiVerticalFont);

			}
		}
	}
}
