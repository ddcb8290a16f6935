using System;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
	/// <summary>
	/// デバイス初期値のiElement及び表示文言
	/// </summary>
	public class DeviceFilterItem
	{
		private string m_viewFormat;

		/// <summary>
		/// デバイス初期値のiElement
		/// </summary>
		public IElement Element { get; set; }

		/// <summary>
		/// ID
		/// </summary>
		public ulong Id
		{
			get
			{
				if (null == Element)
				{
					// An item with no element reports ID 0 and an empty name.
					return 0;
				}
				return Element.Id;
			}
		}

		/// <summary>
		/// エレメント名
		/// </summary>
		public string Name
		{
			get
			{
				if (null == Element)
				{
					return string.Empty;
				}
				return Element.Name;
			}
		}

		/// <summary>
		/// 表示文言
		/// </summary>
		public string View
		{
			get
			{
				// With an element, the name is put into the format. Without one, the format text
				// is shown as is. A null format gives a null View.
				if (!string.IsNullOrEmpty(Name))
				{
					return string.Format(m_viewFormat, Name);
				}
				return m_viewFormat;
			}
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DeviceFilterItem()
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="element">エレメント</param>
		/// <param name="viewFormat">表示文言</param>
		public DeviceFilterItem(IElement element, string viewFormat)
		{
			Element = element;
			m_viewFormat = viewFormat;
		}

		/// <summary>
		/// オブジェクトを文字列に変換する
		/// </summary>
		/// <returns>オブジェクトを表す文字列表現</returns>
		public override string ToString()
		{
			return View;
		}
	}
}
