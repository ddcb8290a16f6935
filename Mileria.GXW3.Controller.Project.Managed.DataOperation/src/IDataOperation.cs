using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;


namespace Mileria.GXW3.Controller.Project.Managed.DataOperation
{
    /// <summary>
    /// プロジェクト内データ作成をおこなう
    /// </summary>
    public interface IDataOperation : IService, IVersionable
    {
        /// <summary>
        /// プロジェクトデータ作成
        /// </summary>
        /// <param name="properties">ファイルのプロパティ</param>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="parentElementID">親データID</param>
        /// <param name="elementIDs">作成したファイルのプロジェクト要素のIDの配列</param>
        /// <param name="targetTreeViewID">ツリーのTreeViewID（べた打ち）</param>
        /// <returns>falseの場合は何らかのエラー</returns>
        bool CreateData(
          ProjectDataProperties properties,
          string rootName,
          out ulong parentElementID,
          out List<ulong> elementIDs,
          ulong targetTreeViewID = 0);

        /// <summary>
        /// プロジェクトデータの移動
        /// </summary>
        /// <param name="projectElementID">移動するプロジェクト要素のID</param>
        /// <param name="destProjectElementID">移動先のプロジェクト要素のID</param>
        /// <returns>falseの場合は何らかのエラー</returns>
        bool MoveData(ulong projectElementID, ulong destProjectElementID);

        /// <summary>
        /// フォルダ作成
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="parentProgramFileID">親データID</param>
        /// <param name="folderName">フォルダ名</param>
        /// <returns>falseの場合は何らかのエラー</returns>
        bool CreateUserFolder(string rootName, ulong parentProgramFileID, string folderName);

        /// <summary>
        /// ユーザ定義関数の戻り値型チェック
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="dataType">長さを取りたいレジスタ文字列</param>
        /// <returns>falseの場合は何らかのエラー</returns>
        bool CheckFunctionResultType(string rootName, string dataType);

        /// <summary>
        /// ズーム：POU
        /// </summary>
        /// <param name="dataType">データの種類</param>
        /// <param name="dataName">データ名称</param>
        /// <param name="sfcId">SFCのElementID</param>
        /// <param name="silent">重複時自動消去(バッチ画面転送のためUpdate即実施)</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateZoomData(
            ulong dataType,
            ref string dataName,
            ulong sfcId,
            bool silent);

        /// <summary>
        /// ズーム：全般
        /// </summary>
        /// <param name="properties">プロパティ</param>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="parentElementID">作成位置のElementID</param>
        /// <param name="elementIDs">Zoom情報のElementID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateZoomData(
            ProjectDataProperties properties,
            string rootName,
            ulong parentElementID,
            out List<ulong> elementIDs);

        /// <summary>
        /// 回路図IST追加
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="dataName">追加データ名</param>
        /// <param name="parentElementId">親データID</param>
        /// <param name="createdElementId">作成したファイルのプロジェクト要素のID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateDiagramISTData(
            string rootName,
            string dataName,
            ulong parentElementId,
            out ulong createdElementId);

        /// <summary>
        /// データリネーム
        /// </summary>
        /// <param name="afterName">リネーム後データ名</param>
        /// <param name="elementId">リネームデータのエレメントID</param>
        /// <returns>操作結果</returns>
        bool RenameData(string afterName, ulong elementId);

        /// <summary>
        /// 回路図ISTバックアップ
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="dataName">回路図ISTデータ名</param>
        /// <param name="filePath">保存ファイルパス</param>
        /// <param name="parentElementId">親データID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool BackupDataForDiagramIST(
            string rootName,
            string dataName,
            string filePath,
            ulong parentElementId);

        /// <summary>
        /// 回路図ISTリストア
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="dataName">回路図ISTデータ名</param>
        /// <param name="filePath">復元ファイルパス</param>
        /// <param name="parentElementId">親データID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool RestoreDataForDiagramIST(string rootName,
            string dataName,
            string filePath,
            ulong parentElementId);

        /// <summary>
        /// 回路図IST複写
        /// </summary>
        /// <param name="iSTElementIdList">複写回路図ISTIDリスト</param>
        /// <param name="clipboardData">クリップボードデータ</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CopyDataForDiagramIST(
            List<ulong> iSTElementIdList,
            ref List<byte> clipboardData);

        /// <summary>
        /// 回路図IST貼り付け
        /// </summary>
        /// <param name="parentElementId">親データID</param>
        /// <param name="clipboardData">クリップボードデータ</param>
        /// <param name="pasteISTNameList">複写データ名リスト</param>
        /// <returns>false:失敗 true:成功</returns>
        bool PasteDataForDiagramIST(
            ulong parentElementId,
            List<byte> clipboardData,
            List<string> pasteISTNameList);

        /// <summary>
        /// ZOOM複写
        /// </summary>
        /// <param name="zoomElementIdList">複写回路図ISTIDリスト</param>
        /// <param name="zoomClipboardData">クリップボードデータ</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CopyZoom(List<ulong> zoomElementIdList, 
            ref List<byte> zoomClipboardData);

        /// <summary>
        /// ZOOM貼り付け
        /// </summary>
        /// <param name="pouElementID">ZOOM貼り付け先POU</param>
        /// <param name="zoomClipboardData">クリップボードデータ</param>
        /// <param name="NewNames">リネーム後データ名称</param>
        /// <returns>false:失敗 true:成功</returns>
        bool PasteZoom(
            ulong pouElementID,
            List<byte> zoomClipboardData, 
            List<string> NewNames);

        /// <summary>
        /// 伝送要求
        /// </summary>
        /// <param name="szUnitName">伝送要求対象ユニット名</param>
        /// <returns>伝送要求結果（"M+例外1,S+例外2の形式。成功時は""）</returns>
        string GetProfileUnitCode(string szUnitName);

        /// <summary>
        /// ユニット割付範囲を取得します
        /// </summary>
        /// <param name="devName">デバイス名</param>
        /// <returns>ユニットの割つけ範囲</returns>
        ulong GetDeviceRange(string devName);

        /// <summary>
        /// ワークシート作成
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="workSheetName">ワークシート名</param>
        /// <param name="parentElementID">親データID</param>
        /// <param name="workSheetID">作成したファイルのプロジェクト要素のID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateWorkSheet(
            string rootName,
            string workSheetName,
            ulong parentElementID,
            out ulong workSheetID);

        /// <summary>
        /// 削除前処理
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="selectedIDList">選択要素IDリスト</param>
        /// <returns>false:失敗 true:成功</returns>
        bool PreprocessForDeleteData(
            string rootName,
            List<ulong> selectedIDList);

        /// <summary>
        /// プロジェクトデータ削除
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="selectedIDList">選択要素IDリスト</param>
        /// <param name="selectIDList">選択可能要素IDリスト</param>
        /// <param name="bUpdateCompiledFlag">true:オブジェクトモジュール化再生成を行う</param>
        /// <returns>削除結果</returns>
        bool DeleteData(
            string rootName,
            List<ulong> selectedIDList,
            out List<ulong> selectIDList,
            bool bUpdateCompiledFlag);

        /// <summary>
        /// プログラム登録解除
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="elementIDList">プロジェクト要素IDのリスト</param>
        /// <returns>false:失敗 true:成功</returns>
        bool UnregistProgram(string rootName, List<ulong> elementIDList);

        /// <summary>
        /// 関連するウィンドウを閉じる
        /// </summary>
        /// <param name="rootName">プロジェクトフォルダ名</param>
        /// <param name="elementID">エレメントID</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CloseRelatedWindows(string rootName, ulong elementID);

        /// <summary>
        /// IO合計点数が使用可能かを判定する
        /// </summary>
        /// <param name="numOfIOAccessible">アクセス可能点数(単位:DWord)</param>
        /// <param name="numOfRemoteIOAccessible">リモートIOアクセス可能点数(単位:DWord)</param>
        /// <param name="numOfTotalIOAccessible">合計値可能点数(単位:DWord)</param>
        /// <returns>false:失敗 true:成功</returns>
        bool GetNumOfIOAccessibleInfo(out ulong numOfIOAccessible, out ulong numOfRemoteIOAccessible, out ulong numOfTotalIOAccessible);

        /// <summary>
        /// サンプルコメントの取得を行うか判定
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <returns>false:対象外 true:対象</returns>
        bool CheckSampleComment(string szUnitName);

        /// <summary>
        /// サンプルコメント読み込み
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="unitAddr">ユニットアドレス</param>
        /// <param name="occupationPoints">占有点数</param>
        /// <param name="languages">対象言語</param>
        /// <param name="szErrorMessage">エラー情報のファイル名</param>
        /// <param name="progressInfo">プログレスの情報</param>
        /// <returns>false:対象外 true:対象</returns>
        bool ReadSampleComment(string szUnitName, int unitAddr, int occupationPoints, Dictionary<int, string> languages, out string szErrorMessage, ref ProgressInfo progressInfo);

        /// <summary>
        /// サンプルコメントキャッシュ初期化
        /// </summary>
        void InitSampleCommentCache();

        /// <summary>
        /// プログレスダイアログ作成
        /// </summary>
        /// <param name="progressInfo">プログレスの情報</param>
        /// <returns>false:失敗 true:成功</returns>
        bool CreateProgressDialog(ref ProgressInfo progressInfo);

        /// <summary>
        /// プログレスダイアログ更新
        /// </summary>
        /// <param name="progressInfo">プログレスの情報</param>
        /// <returns>false:失敗 true:成功</returns>
        bool UpdateProgressDialog(ref ProgressInfo progressInfo);

        /// <summary>
        /// プログレスダイアログ終了
        /// </summary>
        /// <returns>false:失敗 true:成功</returns>
        bool CloseProgressDialog();

        /// <summary>
        /// マクロライブラリ・システムライブラリのプロセスコメント取得
        /// </summary>
        /// <param name="languages">対象言語</param>
        /// <param name="szErrorMessage">エラー情報のファイル名</param>
        /// <returns>false:対象外 true:対象</returns>
        bool ReadMlibSlibProcessComment(Dictionary<int, string> languages, out string szErrorMessage);

        /// <summary>
        /// 安全用ユニット本体かどうかを返す
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <returns>ユニット名で指定したユニットが安全用ユニット本体である場合、true、それ以外はfalse</returns>
        bool IsSafetyMainUnit(string szUnitName);

        /// <summary>
        /// 安全用拡張ユニットかどうかを返す
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <returns>ユニット名で指定したユニットが安全用拡張ユニットである場合、true、それ以外はfalse</returns>
        bool IsSafetyExtensionUnit(string szUnitName);

        /// <summary>
        /// FBの登録情報取得
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="szUnitKind">ユニット種別名</param>
        /// <param name="stGroupInfoList">グループ情報</param>
        /// <returns>false:取得失敗　　true:取得成功</returns>
        bool GetParameterDataGroupInfoByOption(
                    string szUnitName,
                    string szUnitKind,
                    bool bForceHidden,
                    out List<ST_PARAM_WNDINFO_GROUP> stGroupInfoList);

        /// <summary>
        /// FBの登録情報取得
        /// </summary>
        /// <param name="szUnitName">ユニット名</param>
        /// <param name="szUnitKind">ユニット種別名</param>
        /// <param name="stSimpleItemList">登録項目</param>
        /// <returns>false:取得失敗　　true:取得成功</returns>
        bool GetParameterDataSimpleItemInfoByOption(
                    string szUnitName,
                    string szUnitKind,
                    out List<ST_PARAM_WNDINFO_SIMPLE_ITEM> stSimpleItemList);

        /// <summary>
        /// FB生成
        /// </summary>
        /// <param name="bodyId">FB生成対象のボディプログラムのelementId</param>
        /// <param name="stGenerateFBData">ローカルラベル情報</param>
        /// <param name="fbPouId">生成したFBのElementID</param>
        /// <param name="fbInstanceName">生成したFBインスタンス名称</param>
        /// <returns>FB生成時の処理結果</returns>
        Result GenerateFB(
                    ulong bodyId,
                    ref List<GenerateFBLocalLabelInfo> stGenerateFBData,
                    out ulong fbPouId,
                    out string fbInstanceName);
    }

}
