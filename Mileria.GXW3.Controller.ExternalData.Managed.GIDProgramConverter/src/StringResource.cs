using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
	/// <summary>
	/// GidProgramConverterの文字列リソース管理クラスです
	/// </summary>
	public class StringResource : Singleton<StringResource>, IValueConverter
	{
		/// <summary>
		/// Filled only by the constructor; every lookup goes through this table, so a subclass
		/// overriding GetString can bypass it.
		/// </summary>
		private readonly StringTable m_strTable = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "not static")]
		protected StringResource()
		{
			// Created with this instance as the owner type key, so the table is tied to
			// StringResource and built once per singleton.
			this.m_strTable = StringTable.CreateStringTable<StringResource>(this);
		}

		/// <summary>
		/// 文字列リソースから指定したIDの文字列を取得する。
		/// </summary>
		/// <param name="strID">文字列ID</param>
		/// <returns>文字列ID に対応する文字列</returns>
		public virtual string GetString(GXW3StringID strID)
		{
			return this.m_strTable.GetString(strID);
		}

		#region IValueConverter メンバ

		/// <summary>
		/// 文字列リソースから指定したIDの文字列を取得する。
		/// </summary>
		/// <param name="value"></param>
		/// <param name="targetType"></param>
		/// <param name="parameter">文字列ID</param>
		/// <param name="culture"></param>
		/// <returns>文字列ID に対応する文字列</returns>
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Bindings that pass no parameter or a non-ID parameter show an empty string instead
			// of throwing.
			if (parameter == null || !(parameter is GXW3StringID))
			{
				return string.Empty;
			}
			return this.GetString((GXW3StringID)parameter);
		}

		/// <summary>
		/// not supported
		/// </summary>
		/// <param name="value"></param>
		/// <param name="targetType"></param>
		/// <param name="parameter"></param>
		/// <param name="culture"></param>
		/// <returns></returns>
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// One-way converter; a two-way binding that writes back will throw here.
			throw new System.NotSupportedException();
		}

		#endregion
	}
}
