using System;
using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Diagram
{
    /// <summary>
    /// 言語情報を提供するインターフェースの定義です。
    /// </summary>
    public interface IDiagramInformation : IService, IVersionable
    {
        /// <summary>
        /// 指定したflowボディ要素からflow要素ローカルID（文字列）、
        /// flow要素文字列（文字列）をリスト（Tuple）で返却する。
        /// </summary>
        /// <param name="diagBodyElementId">対象のflowボディ要素ID</param>
        /// <param name="positions">FlowElementLocalID, FlowElementStrペアのリスト</param>
        void GetAllInlineObjectPositions(ulong diagBodyElementId, out List<Tuple<string, string>> positions);

        /// <summary>
        /// 指定した名称で示されるflow要素の文字列を取得する。
        /// </summary>
        /// <param name="diagBodyElementId">対象のflowボディ要素ID</param>
        /// <param name="targetName">対象の名称</param>
        /// <returns>flow要素文字列(文字列)</returns>
        string GetInlineObjectPosition(ulong diagBodyElementId, string targetName);


        /// <summary>
        /// IST要素が持つ名称の取得
        /// </summary>
        /// <param name="elementId">IST要素のシンボル要素ID</param>
        /// <param name="nameList">名称リスト</param>
        void GetIstNameList(ulong elementId, out HashSet<string> nameList);

        /// <summary>
        /// IST要素に関連するIST要素のリストの取得
        /// </summary>
        /// <param name="elementId">IST要素のシンボル要素ID</param>
        /// <param name="elementIdList">対象のIST要素のシンボル要素IDのリスト</param>
        void GetIstElementIdList(ulong elementId, out HashSet<ulong> elementIdList);

        /// <summary>
        /// IST要素の新規データ名称の取得
        /// </summary>
        /// <param name="baseName">指定データ名</param>
        /// <param name="targetElementId">対象となるIST要素のシンボル要素ID</param>
        /// <param name="newName">新規データ名称</param>
        /// <returns>取得結果。新規データ名称はnewNameを参照してください。</returns>
        bool GetIstNewDataName(string baseName, ulong targetElementId, out string newName);

        /// <summary>
        /// Ist要素が使用されているbodyの取得
        /// </summary>
        /// <param name="IstElementId">Ist要素の要素ID</param>
        /// <returns>使用されているbody要素ID、未使用の場合は0が返却されます。</returns>
        ulong GetIstUsedBody(ulong IstElementId);
    }
}
