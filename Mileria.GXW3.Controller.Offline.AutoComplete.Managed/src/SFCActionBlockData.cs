/*
 * Lists, as auto-complete rows, the SFC actions of the program that owns a given SFC body.
 * MakeData runs from the SFCData base Initialize after the four-column table exists. It acts only
 * for an SFC body whose parent is a program POU, adding one row per body under that POU that
 * carries the SfcAction bit.
 */
namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Collections.Generic;
	using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Standard.Managed.Globalization;
	using Mileria.GXW3.Resource.StringTable.Managed;
	using Mileria.GXW3.Entity.Managed;
	using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
	using Mileria.GXW3.Entity.Managed.Framework;

	/// <summary>
	/// ローカル依存 自動補完用 SFCアクションブロックデータクラス
	/// </summary>
	class SFCActionBlockData : SFCData
	{
		/// <summary>
		/// Shared by all instances; holds the single action icon loaded on first construction.
		/// </summary>
		private static List<Icon> m_icons = null;

		/// <summary>コンストラクタ</summary>
		internal SFCActionBlockData()
			: base()
		{
			if (m_icons == null)
			{
				// 実行中アセンブリ取得
				System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();

				// イメージへのリソース名を組む
				String resName = this.GetType().Namespace + "._Image.";

				m_icons = new List<Icon>();
				m_icons.Add(new Icon(asm.GetManifestResourceStream(resName + "PrgAcSfcAction.ico")));
			}
		}

		/// <summary>初期化データからSFCのアクションブロックを作成する</summary>
		/// <param name="initData">SFCBody要素のID</param>
		public override void MakeData(Object initData)
		{
			UInt64 elementId = (UInt64)initData;
			IElement element = null;
			using (EntityProvider entityProvider = new EntityProvider())
			{
				element = entityProvider.FindElement(elementId);

				if (Project.Types.SfcBody == element.Type)
				{
					// POUを取得
					IElement pou = element.Parent;
					// Bodies are collected only when the parent is a program POU; otherwise the
					// table stays empty.
					if (Project.Types.PrgPou == pou.Type)
					{
						// POU配下のBody要素を取得
						IElement[] sfcBodyArray = pou.FindDescendants(Project.Types.Body);
						foreach (IElement sfcBodyElement in sfcBodyArray)
						{
							IBody sfcBody = sfcBodyElement as IBody;
							// Requires the SfcAction bit, whatever other FunctionMode bits the
							// body has.
							if ((sfcBody.FunctionMode & FunctionMode.SfcAction) == FunctionMode.SfcAction)
							{
								DataRow dRow = m_dataTable.NewRow();
								dRow[0] = m_icons[0];
								dRow[1] = sfcBody.Name;
								// SFCアクションの親は、SFCプログラム以外ありえない
								dRow[2] = sfcBody.Parent.Name;
								dRow[3] = sfcBody.Title;
								m_dataTable.Rows.Add(dRow);
							}
						}
					}
				}
			}
		}
	}
}
