using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.PartsSelection.Managed
{
    /// <summary>
    /// 外部からパーツセレクションライブラリを使用するためのインターフェース
    /// </summary>
    public interface IPartsSelectionController : IService
    {
        /// <summary>
        /// すべての生産モジュールを取得する
        /// </summary>
        /// <param name="lstProcessPartsInfo">生産モジュールマスタ情報リスト</param>
        /// <returns>
        /// 結果コード
        /// 0            .... 取得成功
        /// </returns>
        int GetAllProcessPartsInfo(out List<ProcessPartsInfoData> lstProcessPartsInfo);

        /// <summary>
        /// すべての制御モジュールを取得する
        /// </summary>
        /// <param name="lstProcessTagFBInfo">生産モジュールマスタ情報リスト</param>
        /// <returns>
        /// 結果コード
        /// 0            .... 取得成功
        /// </returns>
        int GetAllTagFBInfo(out List<ProcessPartsInfoData> lstProcessTagFBInfo);

        /// <summary>
        /// 指定名称の生産モジュールを取得する
        /// </summary>
        /// <param name="szDataName">生産モジュールの名称（ユーザー定義名称）</param>
        /// <param name="processPartsInfo">生産モジュール情報</param>
        /// <returns>
        /// 結果コード
        /// 0            .... 取得成功
        /// </returns>
        int GetProcessPartsInfoByName(string szDataName, out ProcessPartsInfoData processPartsInfo);

        /// <summary>
        /// すべての生産モジュールを取得する
        /// </summary>
        /// <param name="lstProcessPartsInfo">ParametersProcessPart リスト</param>
        /// <returns>
        /// 結果コード
        /// 0            .... 取得成功
        /// </returns>
        int GetProcessPartsInfoForIntellisense(out List<ProcessPartsInfoForIntellisenseData> lstProcessPartsInfo);
        
        /// <summary>
        /// 生産モジュールの構造体タイプを取得する
        /// </summary>
        void GetProcessPartsStructureType(string szTagType, out string szStructureType);

        /// <summary>
        /// 生産モジュールを追加する
        /// </summary>
        /// <param name="strPartsName"> 追加する生産モジュールファイル名</param>
        /// <returns>
        /// true -- 正常
        /// false -- エラーが発生
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddProcessParts(string strPartsName);
        
        /// <summary>
        /// 生産モジュールの構造体タイプを追加する
        /// </summary>
        /// <param name="strStructureName">追加する構造体ファイル名</param>
        /// <returns>
        /// true -- 正常
        /// false -- エラーが発生
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddProcessPartsStructure(string strStructureName);

        /// <summary>
        /// すべてのタグータイプ名を取得する。
        /// </summary>
        /// <param name="lstTagTypeList">タグータイプ名リスト</param>
        /// <returns>
        /// 結果コード
        /// 0            .... 取得成功
        /// </returns>
        int GetAllTagType(out List<string> lstTagTypeList);

        /// <summary>
        /// 制御モジュールのチェック
        /// </summary>
        /// <param name="strDataName">対象モジュールー定義名称</param>
        /// <param name="bResult">制御モジュールによるか</param>
        /// <returns>
        /// 結果コード
        /// 0            .... 取得成功
        /// </returns>
        int IsProcessControlFB(string strDataName, out bool bResult);
    }
}
