/* ********************************************************************************************* */
///
/// @file ICallGraphOperator.cs
///
/// CallGraphOperatorインタフェース定義
///
/* ********************************************************************************************* */
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;
namespace Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed
{
    /// <summary>
    /// Call graph operator interface.
    /// </summary>
    public interface ICallGraphOperator : IService, IVersionable
    {
        /// <summary>
        /// PDT情報使用時に未コンパイルを伝搬させる
        /// </summary>
        /// <remarks>
        /// <para>[ElementExist]:<c>YES</c></para>
        /// <para>[Exceptions]:[SystemException][ApplicationException]</para>
        /// <para>[指定ElementIDに対応するID]:<c>YES</c>未コンパイル伝搬に変わり、Dependent も削除可能</para>
        /// <para>[説明]:</para>
        ///   指定するElementIDを右辺値として使用したExternalReference元要素の案件直下の基本FBと、
        ///   関連づいたPDT情報案件内の全構造体要素を未コンパイル伝搬する。
        ///   ExternalReference元要素に括り変数を使用している場合は使用元が属する構造体要素のみを未コンパイル伝搬する。
        ///   式から指定ElementIDを右辺値として使用している全ExternalReference要素を対象に伝搬を行い、
        ///   引数:elementIDがパラメータ構造体要素であった場合、Include指定されているプログラムへも伝搬を行う。
        ///   ExternalReference元要素が指定ElementIDを参照する方法はデータ型で明示的に参照している場合だけではなく、
        ///   暗黙的に参照している場合(型推論された際にデータ型がELEMENT_IDとなった場合)も含まれる。
        /// </remarks>
        /// @param [in] ulong elementID
        ///   フィールドを含んでいるElementID
        /// @param [in] int iEditedRowID
        ///   変更を加えたフィールドのIndex
        /// @exception SystemException
        /// @exception ApplicationException
        /// <para>[BEGIN DeepCopy Path List]</para>
        /// <para>[タイプ]:class _stReferenceTree</para>
        /// <para>
        ///   <para>[パス]:m_szNodeName</para>
        ///   <para>[パス]:m_szInstanceName</para>
        ///   <para>[パス]:m_szBodyJumpInfo</para>
        ///   <para>[パス]:m_szHeaderJumpInfo</para>
        /// </para>
        /// <para>[タイプ]:_stFBInstance</para>
        /// <para>
        ///   <para>[パス]:m_szDefineProgramName</para>
        ///   <para>[パス]:m_szInstName</para>
        /// </para>
        /// <para>[END]</para>
        void PropagateUnCompile( ulong elementID, int iEditedRowID );

        /// <summary>
        /// 案件情報のコンパイルフラグを修正する。
        /// </summary>
        /// <remarks>
        /// <para>[説明]: 案件情報のコンパイルフラグを修正する。
        /// </para>
        /// </remarks>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphApplicationException">
        /// 呼び出し階層は存在していない
        /// </exception>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphSystemException">
        /// 指定のIDは未コンパイルのままである
        /// </exception>
        void UpdateCompiledFlag();

        /// <summary>
        ///  呼び出し階層要素情報取得
        /// </summary>
        /// <note>
        ///  関連度情報使用時に関連度算出に必要な情報を取得する。
        /// </note>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphApplicationException">
        /// 呼び出し階層は存在していない
        /// </exception>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphSystemException">
        /// コンパイル状態は未コンパイル <br />
        /// </exception>
        /// @param [in] elementID
        ///  要素ID
        /// @param [out] stCallTree
        ///  呼び出し階層情報(木構造)へののインスタンス返却用変数
        /// @param [in] bIndexerUpdate
        ///  Indexer更新要求判定フラグ
        void GetCallTree( ulong elementID, out _stReferenceTree stCallTree, bool bIndexerUpdate = true );


        /// <summary>
        ///  参照階層(逆呼び出し階層)要素情報取得
        /// </summary>
        /// <note>
        ///  「参照階層(逆呼び出し階層)」の要素情報から木構造インスタンスを構築し返却する。
        /// </note>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphApplicationException">
        /// 参照階層(逆呼び出し階層)は存在していない
        /// </exception>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphSystemException">
        /// コンパイル状態は未コンパイル <br />
        /// </exception>
        /// @param [in] elementID
        ///  要素ID
        /// @param [out] stCallerTree
        ///  呼び出し階層情報(木構造)へののインスタンス返却用変数
        /// @param [in] bIndexerUpdate
        ///  Indexer更新要求判定フラグ
        void GetCallerTree( ulong elementID, out _stReferenceTree stCallerTree, bool bIndexerUpdate = true );

        /// <summary>
        ///  FB呼び出しインスタンスリスト取得
        /// </summary>
        /// <note>
        ///  呼び出し元FB要素情報から、FB/FBインスタンスの使用箇所リストを構築し、返却する。
        /// </note>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphApplicationException">
        /// 指定FBは使用されていない
        /// </exception>
        /// <exception cref="Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed.CallGraphSystemException">
        /// コンパイル状態は未コンパイル <br />
        /// </exception>
        /// @param [in] eFbPouID
        ///  要素ID
        /// @param [out] stFBInstList
        ///  FB呼び出しインスタンスクラスのListインスタンス返却用変数
        void GetFBInstList( ulong eFbPouID, out List<_stFBInstance> stFBInstList );
    }
}
