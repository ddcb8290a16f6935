using AP = ActiproSoftware.Text.Parsing;

namespace Mileria.TextEditCtrl {
	/// <summary>
	/// セマンティックパーサ用処理要求を表すクラス。
	/// </summary>
	public class SemanticParserServiceRequestEx : AP.Implementation.ParseRequest {
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="priority">優先度。<br/>
		/// ハッシュキーが一致しても優先度が異なる場合、より優先度の低い処理要求はキャンセルされず、<br/>
		/// 新しくよりプライオリティの高い処理要求が追加されます。</param>
		/// <param name="document">ドキュメント。</param>
		/// <param name="reader">テキスト読み取りクラス。</param>
		public SemanticParserServiceRequestEx(int priority, DocumentEx document, ActiproSoftware.Text.ITextBufferReader reader)
			: base(document.ElementId.ToString(), reader, document.Language, document) {
			//パースハッシュキーを設定する。
			this.ParseHashKey = GetParseHashKey(document);

			//優先順位を設定する。
			this.Priority = priority;
		}

		/// <summary>
		/// パースハッシュキーを取得する。
		/// </summary>
		/// <param name="document">ドキュメント。</param>
		/// <returns>パースハッシュキー。</returns>
		public static string GetParseHashKey(DocumentEx document) {
			// The key depends only on the element id, so two requests for the same document share
			// a key; per the constructor note, a request with the same key and a different
			// priority is added rather than cancelling the older one.
			return document.ElementId.ToString();
		}
	}
}
