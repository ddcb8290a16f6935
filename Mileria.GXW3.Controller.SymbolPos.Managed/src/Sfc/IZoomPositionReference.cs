using System.Collections.Generic;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Sfc
{
    /// <summary>
    /// ズーム位置情報の処理を提供するインターフェースの定義です。
    /// 
    /// [ メソッド ]
    ///  指定したズームレベルに存在するズーム列をすべて取得
    ///  ・List&lt;ulong&gt; GetZoomBodiesFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);
    ///
    ///  機器番号から、グラフィックオブジェクト識別番号を取得する
    ///  ・int GetGraphicObjectIdFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);
    ///
    ///  指定したステップに含まれるズーム情報をすべて取得
    ///  ・List&lt;KeyValuePair&lt;int, ulong&gt;&gt; GetZoomListFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);
    /// 
    ///  グラフィックオブジェクト識別番号から、アクションステップサイズを取得する
    ///  ・int GetActionStepSize(ulong sfcBodyId, int graphicObjectId);
    ///
    ///  ズーム名から、ステップ番号文字列を取得する
    ///  ・string GetStepDevice(ulong sfcBodyId, string zoomName);
    ///
    ///  機器番号から、後続ステップリストを取得する
    ///  ・List&lt;int&gt; GetSuccessorObjectsFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);
    /// 
    ///  アクション要素を含むステップ内のアクション要素ローカルID数を取得する
    ///  ・bool GetActionCountInStep(ulong ulPouId, int iTargetSfcStepNo, int iActionObjectId, ref int iCount);
    ///
    ///  PU要素ローカルIDと指定したアクションを含むステップを特定する
    ///  ・bool GetStepDeviceFromActionLocalId(ulong ulPouId, int iActionObjectId, ref int iTargetSfcStepNo);
    ///
    ///  ステップ番号および、アクション情報から、アクション要素ローカルIDを取得する
    ///  ・bool GetActionObjectLocalId(ulong ulPouId, string strStepDeviceName, string strActionName, ref int iActionObjectId);
    /// 
    ///  以下のプロパティはDLLセットの対応バージョンを知るために必要です！
    ///  ・IVersionable.InstanceVersion
    ///  ・IVersionable.MinAppVersion
    ///  ・IVersionable.MaxAppVersion
    /// 
    /// </summary>
    public interface IZoomPositionReference : IService, IVersionable
    {
        /// <summary>
        /// 指定したSFCボディに含まれるアクションボディおよびマクロボディのリストを取得する
        /// </summary>
        /// <param name="sfcBodyId">ボディ要素のID</param>
        /// <param name="withDuplicates">重複したアクションボディ要素のIDを含める場合にはtrueを指定してください。</param>
        /// <returns>指定したSFCボディに含まれるアクションボディおよびマクロボディのリスト</returns>
        List<ulong> GetListOfZoomedBody(ulong sfcBodyId, bool withDuplicates);

        /// <summary>
        /// 指定したボディがズームによってのみ表示される -かつ- ソースコード上で一意な場合、
        /// 表示している SFC ビューを特定する情報を取得する
        /// </summary>
        /// <param name="bodyId">確認するボディ要素ID</param>
        /// <param name="sfcBodyId">戻るべき SFC ビュー。ビューを特定する ID ではない</param>
        /// <param name="graphicObjectId">戻るべきSFCビューにおいてソースコードを表示したいステップ・マクロ</param>
        /// <returns>true:取得成功</returns>
        bool GetZoomBackInfo(ulong bodyId, out ulong sfcBodyId, out int graphicObjectId);

        /// <summary>
        /// 指定したsfcBodyIdの中にあるzoomNumberに対応する指定したズームレベルに存在するズーム列を取得する。<br/>
        /// 存在しない場合は空リストが返る
        /// </summary>
        /// <param name="sfcBodyId">ルートのSFCのボディ要素ID</param>
        /// <param name="zoomNumber">ステップ（場所、アクション）番号</param>
        /// <param name="isAction">指定した番号がアクションかどうか</param>
        /// <returns>ズームボディ要素IDのリスト</returns>
        List<ulong> GetZoomBodiesFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);

        /// <summary>
        /// 指定したSFCボディから機器番号に該当するグラフィックオブジェクト識別番号を取得する
        /// 存在しない場合は-1が返る
        /// </summary>
        /// <param name="sfcBodyId">ルートのSFCのボディ要素ID</param>
        /// <param name="zoomNumber">ステップ（場所、アクション）番号</param>
        /// <param name="isAction">指定した番号がアクションかどうか</param>
        /// <returns>グラフィックオブジェクト識別番号</returns>
        int GetGraphicObjectIdFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);


        /// <summary>
        /// 指定したsfcBodyIdの中にあるzoomNumberに対応する指定したズームレベルに存在するズーム列を取得する。<br/>
        /// 存在しない場合は空リストが返る
        /// </summary>
        /// <param name="sfcBodyId">ルートのSFCのボディ要素ID</param>
        /// <param name="zoomNumber">ステップ（場所、アクション）番号</param>
        /// <param name="isAction">指定した番号がアクションかどうか</param>
        /// <returns>ズームボディ要素IDのリスト</returns>
        List<KeyValuePair<int, ulong>> GetZoomListFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);

        /// <summary>
        /// 指定したsfcBodyIdの中にあるgraphicObjectIdに対応するアクションステップサイズを取得する。<br/>
        /// 存在しない場合は0が返る
        /// </summary>
        /// <param name="sfcBodyId">ルートのSFCのボディ要素ID</param>
        /// <param name="graphicObjectId">グラフィックオブジェクト識別番号</param>
        /// <returns>アクションステップサイズ</returns>
        int GetActionStepSize(ulong sfcBodyId, int graphicObjectId);

        /// <summary>
        /// 指定したsfcBodyIdの中にあるzoomNameに対応するステップ番号文字列を取得する。
        /// 存在しない場合は"0"が返る
        /// </summary>
        /// <param name="sfcBodyId">ルートのSFCのボディ要素ID</param>
        /// <param name="zoomName">ズームオブジェクト名称</param>
        /// <returns>ステップ番号文字列を取得</returns>
        string GetStepDevice(ulong sfcBodyId, string zoomName);

        /// <summary>
        /// 指定したSFCボディから機器番号に該当する後続ステップリストを取得する
        /// 存在しない場合は空リストが返る
        /// </summary>
        /// <param name="sfcBodyId">ルートのSFCのボディ要素ID</param>
        /// <param name="zoomNumber">ステップ（場所、アクション）番号</param>
        /// <param name="isAction">指定した番号がアクションかどうか</param>
        /// <returns>後続ステップリスト</returns>
        List<int> GetSuccessorObjectsFromDeviceNumber(ulong sfcBodyId, int zoomNumber, bool isAction);

        /// <summary>
        /// アクション要素を含むステップ内のアクション要素ローカルID数を取得する
        /// </summary>
        /// <param name="ulPouId">テキスト要素のローカルPU要素ID</param>
        /// <param name="iTargetSfcStepNo">アクションブロックが配置されているステップの番号</param>
        /// <param name="iActionObjectId">アクションブロック要素のローカルID</param>
        /// <param name="iCount">アクション要素のローカルID数</param>
        bool GetActionCountInStep(ulong ulPouId, int iTargetSfcStepNo, int iActionObjectId, ref int iCount);

        /// <summary>
        /// アクション要素が含まれるステップの取得
        /// </summary>
        /// <param name="ulPouId">テキスト要素のSFC要素のローカルPU要素ID</param>
        /// <param name="iActionObjectId">アクションブロック要素のローカルID</param>
        /// <param name="iTargetSfcStepNo">アクションブロックが配置されているステップ要素の番号</param>
        bool GetStepDeviceFromActionLocalId(ulong ulPouId, int iActionObjectId, ref int iTargetSfcStepNo);

        /// <summary>
        /// アクション要素ローカルID取得
        /// </summary>
        /// <param name="ulPouId">テキスト要素のSFC要素のローカルPU要素ID</param>
        /// <param name="strStepDeviceName">ステップ要素の番号</param>
        /// <param name="strActionName">アクションブロックの名前</param>
        /// <param name="iActionObjectId">アクションブロック要素のローカルID</param>
        bool GetActionObjectLocalId(ulong ulPouId, string strStepDeviceName, string strActionName, ref int iActionObjectId);

    }
}
