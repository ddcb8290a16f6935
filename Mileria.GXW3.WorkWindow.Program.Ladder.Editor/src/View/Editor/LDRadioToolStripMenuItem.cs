/*
 * A menu item that behaves like a radio button inside its parent. Checking it unchecks one other
 * checked sibling that has the same RadioGroup. Clicking an item that is already checked is
 * swallowed, so a click can check an item but never uncheck it.
 */
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// ラジオボタン対応のToolStripMenuItem
	/// </summary>
	internal class LDRadioToolStripMenuItem : ToolStripMenuItem
	{
		/// <summary>
		/// ラジオボタンリスト
		/// </summary>
		public enum RADIO_GROUP
		{
			/// <summary>
			/// 名称/書式切り替え
			/// </summary>
			NAME_FORMAT,
		}

		/// <summary>
		/// チェック状態変更時イベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnCheckedChanged( System.EventArgs e )
		{
			base.OnCheckedChanged( e );
			// Only a transition to checked affects siblings; unchecking does nothing more.
			if ( false == Checked )
			{
				return;
			}
			if ( null == Parent )
			{
				return;
			}
			for ( int i = 0; i < Parent.Items.Count; i++ )
			{
				if ( null == Parent.Items[ i ] )
				{
					continue;
				}
				if ( ! ( Parent.Items[ i ] is LDRadioToolStripMenuItem ) )
				{
					continue;
				}
				LDRadioToolStripMenuItem radioMenu = Parent.Items[ i ] as LDRadioToolStripMenuItem;
				// Skips this item, unchecked items and items in another group.
				if ( ( radioMenu == this ) || ( false == radioMenu.Checked ) || ( radioMenu.RadioGroup != RadioGroup ) )
				{
					continue;
				}
				// Unchecking the sibling re-enters its OnCheckedChanged, which returns at once
				// because that item is now unchecked.
				radioMenu.Checked = false;
				// Stops after the first match, so at most one other item is cleared; this relies
				// on each group having a single checked item.
				return;
			}
		}

		/// <summary>
		/// クリック時イベント
		/// </summary>
		/// <param name="e">イベント引数</param>
		protected override void OnClick( System.EventArgs e )
		{
			// A checked item ignores clicks; base.OnClick is skipped, so the item stays checked
			// and Click does not fire.
			if ( true == Checked )
			{
				return;
			}
			base.OnClick( e );
		}

		/// <summary>
		/// ラジオグループプロパティ
		/// </summary>
		public RADIO_GROUP RadioGroup
		{
			get; 
			set; 
		}
	}
}
