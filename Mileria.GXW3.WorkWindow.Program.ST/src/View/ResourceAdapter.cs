/*
 * Gives one shared point for looking up localized text through a StringTable built in the private
 * constructor. Text can be looked up by typed or numeric ID, as a formatted message, or as the
 * application title. SetCultureStringToTextEditCtrl pushes a fixed set of these strings into the
 * text edit control library's ResourceSwitcher under that library's own key names. The two
 * language assembly names are fixed constants.
 */
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.TextEditCtrl;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
	/// <summary>
	/// The constructor is private, so code outside the class cannot create instances with new.
	/// </summary>
	internal class ResourceAdapter : Singleton<ResourceAdapter>
	{

		#region 公開要素

		public string LanguageAssemblyName
		{
			get { return "STLanguage"; }
		}

		public string MonitorLanguageAssemblyName
		{
			get { return "MonitorLanguage"; }
		}

		#endregion

		#region StringTable

		/// <summary>
		/// 文字列リソースの取得に使用するStringTable。
		/// </summary>
		protected internal readonly StringTable m_stringTable;

		/// <summary>
		/// プライベート コンストラクタ
		/// </summary>
		private ResourceAdapter()
		{
			// StringTable生成
			m_stringTable = StringTable.CreateStringTable(this);
		}

		/// <summary>
		/// 文字列リソース取得
		/// </summary>
		/// <param name="resuorceID"></param>
		/// <returns></returns>
		public string GetString(GXW3StringID resuorceID)
		{
			return m_stringTable.GetString(resuorceID);
		}

		/// <summary>The string of an ID given as a number (the common StringID constants).</summary>
		public string GetString(int resuorceID)
		{
			// The cast has no range check; the number goes to the same lookup as a typed ID.
			return GetString((GXW3StringID)resuorceID);
		}

		/// <summary>
		/// メッセージ取得
		/// </summary>
		/// <param name="resuorceID"></param>
		/// <returns></returns>
		public string GetMessage(GXW3StringID resuorceID, object[] args = null)
		{
			// A null args becomes an empty array, so string.Format always gets a non-null argument
			// list. A template with no placeholders then comes back unchanged, while one
			// containing {0} with no args throws FormatException. Example: template "{0} not
			// found" with args {"X"} gives "X not found".
			return string.Format(m_stringTable.GetString(resuorceID), args ?? new object[0]);
		}

		/// <summary>
		/// GX Works3のメッセージボックスタイトルを取得します。
		/// </summary>
		/// <returns>GX Works3のメッセージボックスタイトル。</returns>
		public string GetGXW3Title()
		{
			// The app name ID comes from the common StringID set and is cast to GXW3StringID so
			// that it goes through the same table.
			return m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
		}

		/// <summary>
		/// リソースからTextEditCtrlライブラリ向けの設定を行います。
		/// </summary>
		public void SetCultureStringToTextEditCtrl()
		{
			// Keys are the names the text edit library looks up; values are the IDs whose
			// localized text replaces them. Each key must be distinct, since adding a repeated key
			// in the initializer throws ArgumentException.
			var dic = new Dictionary<string, GXW3StringID>
			{
				{"ScrollBar_ContextMenu_ScrollHere_Text", GXW3StringID.ScrollBar_ContextMenu_ScrollHere_Text},
				{"ScrollBar_ContextMenu_LeftEdge_Text", GXW3StringID.ScrollBar_ContextMenu_LeftEdge_Text},
				{"ScrollBar_ContextMenu_RightEdge_Text", GXW3StringID.ScrollBar_ContextMenu_RightEdge_Text},
				{"ScrollBar_ContextMenu_PageLeft_Text", GXW3StringID.ScrollBar_ContextMenu_PageLeft_Text},
				{"ScrollBar_ContextMenu_PageRight_Text", GXW3StringID.ScrollBar_ContextMenu_PageRight_Text},
				{"ScrollBar_ContextMenu_ScrollLeft_Text", GXW3StringID.ScrollBar_ContextMenu_ScrollLeft_Text},
				{"ScrollBar_ContextMenu_ScrollRight_Text", GXW3StringID.ScrollBar_ContextMenu_ScrollRight_Text},
				{"ScrollBar_ContextMenu_Top_Text", GXW3StringID.ScrollBar_ContextMenu_Top_Text},
				{"ScrollBar_ContextMenu_Bottom_Text", GXW3StringID.ScrollBar_ContextMenu_Bottom_Text},
				{"ScrollBar_ContextMenu_PageUp_Text", GXW3StringID.ScrollBar_ContextMenu_PageUp_Text},
				{"ScrollBar_ContextMenu_PageDown_Text", GXW3StringID.ScrollBar_ContextMenu_PageDown_Text},
				{"ScrollBar_ContextMenu_ScrollUp_Text", GXW3StringID.ScrollBar_ContextMenu_ScrollUp_Text},
				{"ScrollBar_ContextMenu_ScrollDown_Text", GXW3StringID.ScrollBar_ContextMenu_ScrollDown_Text},
				{"General_OkButton_Text", (GXW3StringID)StringID.IDS_COMMON_BUTTON_OK},
				{"General_CancelButton_Text", (GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL},
				{"GoToLineForm_Text", GXW3StringID.IDS_STEDITOR_GOTOLINEFORM_TEXT},
				{"GoToLineForm_LineNumberLabel_Text", GXW3StringID.IDS_STEDITOR_GOTOLINEFORM_LINENUMBERLABEL_TEXT},
				{"GoToLineForm_InvalidNumber_Message", GXW3StringID.IDS_STEDITOR_GOTOLINEFORM_INVALIDNUMBER_MESSAGE},
				{"GoToLineForm_InvalidLineNumber_Message", GXW3StringID.IDS_STEDITOR_GOTOLINEFORM_INVALIDNUMBER_MESSAGE},
			};

			foreach (var pair in dic)
			{
				// Each text is fetched through GetString, so it comes from this adapter's
				// StringTable at the time of the call.
				ResourceSwitcher.SetCustomString(pair.Key, this.GetString(pair.Value));
			}
		}
		#endregion
	}
}
