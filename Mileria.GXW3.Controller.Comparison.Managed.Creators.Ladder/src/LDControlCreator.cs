/*
 * Supplies the ladder comparison control through IControlCreator. Create builds a new LDControl
 * bound to LDPresentation and LDAbstraction. Three read-only properties return version values held
 * in protected fields that are set when the creator is constructed.
 */
#region GXW3切替機能対応
using System;
using Mileria.GXW3.AppEnvironment.Managed;
#endregion
namespace Mileria.GXW3.Controller.Comparison.Managed.Creators.Ladder
{
	/// <summary>
	/// Constract<br></br>
	/// LDControlのインスタンスの生成を行うクラスです<br></br>
	/// </summary>
	class LDControlCreator : IControlCreator
	{
		/// <summary>
		/// インスタンス自身のバージョン番号<br></br>
		/// </summary>
		protected Mileria.GXW3.AppEnvironment.Managed.Version _instVersion = new Mileria.GXW3.AppEnvironment.Managed.Version( 1, 0, 100, 0 );
		/// <summary>
		/// インスタンス使用可能最低バージョン番号(原則インスタンスのバージョンと同じ意味を持つ)<br></br>
		/// </summary>
		protected Mileria.GXW3.AppEnvironment.Managed.Version _minAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version( -1, -1, -1, -1 );
		/// <summary>
		/// インスタンス使用可能最高バージョン番号<br></br>
		/// リリースしたあとはバージョンの上限は存在していないので<br></br>
		/// リリースしてから最初の規定バージョンなら null でいいと思う<br></br>
		/// </summary>
		protected Mileria.GXW3.AppEnvironment.Managed.Version _maxAppVersion = new Mileria.GXW3.AppEnvironment.Managed.Version( -1 , -1 ,-1 , -1 );
		/// <summary>
		/// 自身のバージョンを返します<br></br>
		/// </summary>
		public Mileria.GXW3.AppEnvironment.Managed.Version InstanceVersion
		{
			// All three version fields get their values only from their initializers; nothing in
			// this class assigns them again.
			get
			{
				return _instVersion;
			}
		}
		/// <summary>
		/// サポートする最低アプリバージョンを返します<br></br>
		/// </summary>
		public Mileria.GXW3.AppEnvironment.Managed.Version MinAppVersion
		{
			get
			{
				return _minAppVersion;
			}
		}
		/// <summary>
		/// サポートする最大アプリバージョンを返します<br></br>
		/// </summary>
		public Mileria.GXW3.AppEnvironment.Managed.Version MaxAppVersion
		{
			get
			{
				return _maxAppVersion;
			}
		}
		/// <summary>
		/// クラスのインスタンスを作らせる関数<br></br>
		/// LDControlはプレゼンテーション層にダウンキャスト必ず必要なので<br></br>
		/// あらかじめインスタンス生成のタイミングで固定で作る<br></br>
		/// <returns>ユーザーIFのベースクラス</returns>
		/// </summary>
		public IBaseControl Create()
		{
			// Each call returns a new control. The type arguments are fixed here, so callers that
			// need LDPresentation can downcast the presentation without choosing the types
			// themselves.
			return new LDControl< LDPresentation, LDAbstraction>();
		}
	}
}
