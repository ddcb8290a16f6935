/*
 * Reads two settings from the project's option folder and caches them: the contact count from the
 * "Ladder" option and a contact-instruction kind-sensitivity flag from the "Common" option. Each
 * public getter looks up its option through a private finder on first use. The finder searches the
 * "Project" root for the first OptionFolder and takes the named child. Results stay cached in
 * fields until Clear resets them.
 */
using System;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
	//----------------------------------------------------------------------------
	//  @clbresult LdOptionAccessor.cs
	//  @brief    Option読み込みクラス
	//----------------------------------------------------------------------------

	internal class LdOptionAccessor
	{
		/// <summary>Commonオプションの保持</summary>
		private IOption m_CommonOption;
		/// <summary>ラダーオプションの保持</summary>
		private IOption m_LadderOption;
		/// <summary>接続数の保持（0で読み込みする）</summary>
		private int m_contactCount;
		/// <summary>オプション接点系命令区別ありの有無</summary>
		private bool? m_OptionContactInstructionKindSensitive;

		public LdOptionAccessor()
		{
			Clear();
		}

		/// <summary>
		/// Clear runs first because it nulls the ladder option; the given option is then kept, so
		/// GetContactCount reads it without searching the project.
		/// </summary>
		public LdOptionAccessor(IOption option)
		{
			Clear();
			m_LadderOption = option;
		}

		public void Clear()
		{
			m_LadderOption = null;
			m_CommonOption = null;
			m_contactCount = 0;
			m_OptionContactInstructionKindSensitive = null;
		}

		/// <summary>
		/// A nonzero count is cached and returned at once; zero means not yet read, so a ladder
		/// option that reports 0 is read again on every call.
		/// </summary>
		public int GetContactCount()
		{
			if ( m_contactCount != 0 )
			{
				return m_contactCount;
			}
			if ( m_LadderOption == null )
			{
				m_LadderOption = GetLadderOption();
			}
			if ( m_LadderOption is ILadderOption )
			{
				ILadderOption opt = m_LadderOption as ILadderOption;
				m_contactCount = opt.ContactCount;
			}
			else
			{
				// Also reached when no ladder option is found; this nonzero fallback is cached, so
				// the project is not searched again until Clear.
				m_contactCount = 11;
			}
			return m_contactCount;
		}

		public bool IsContactInstructionKindSensitive()
		{
			if ( m_OptionContactInstructionKindSensitive == null )
			{
				// False is stored before the lookup, so a missing Common option still leaves a
				// cached answer and later calls skip the search.
				m_OptionContactInstructionKindSensitive = false;
				IOption option = GetCommonOption();
				if ( option != null )
				{
					m_OptionContactInstructionKindSensitive = option["FindReplaceCommonContactInstructionKindSensitive"];
				}
			}
			return (bool)m_OptionContactInstructionKindSensitive;
		}

		#region Private Method

		/// <summary>
		/// Any missing step or exception returns null without caching, so a later call searches
		/// again.
		/// </summary>
		private IOption GetLadderOption()
		{
			if( m_LadderOption != null )
			{
				return m_LadderOption;
			}
			try
			{
				using( EntityProvider entityProvider = new EntityProvider() )
				{
					Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot( "Project" );
					if( root == null )
					{
						return null;
					}

					Mileria.GXW3.Entity.Managed.Framework.IElement[] optionFolders = root.FindDescendants( Types.OptionFolder );
					if( optionFolders == null || 1 > optionFolders.Length )
					{
						return null;
					}
					Mileria.GXW3.Entity.Managed.Framework.IElement element = optionFolders[0].FindChild( "Ladder" );
					if( element is IOption == false )
					{
						return null;
					}
					m_LadderOption = element as IOption;
				}
			}
			catch( System.Exception )
			{
				return null;
			}
			return m_LadderOption;
		}

		/// <summary>
		/// Same search as GetLadderOption for the "Common" child, cached in m_CommonOption only
		/// when found.
		/// </summary>
		private IOption GetCommonOption()
		{
			if( m_CommonOption != null )
			{
				return m_CommonOption;
			}
			try
			{
				using( EntityProvider entityProvider = new EntityProvider() )
				{
					Mileria.GXW3.Entity.Managed.Framework.IRoot root = entityProvider.FindRoot( "Project" );
					if( root == null )
					{
						return null;
					}
					Mileria.GXW3.Entity.Managed.Framework.IElement[] optionFolders = root.FindDescendants( Types.OptionFolder );
					if( optionFolders == null || 1 > optionFolders.Length )
					{
						return null;
					}
					Mileria.GXW3.Entity.Managed.Framework.IElement element = optionFolders[0].FindChild( "Common" );
					if( element is IOption == false )
					{
						return null;
					}
					m_CommonOption = element as IOption;
				}
			}
			catch( System.Exception )
			{
				return null;
			}
			return m_CommonOption;
		}

		#endregion
	}

}
