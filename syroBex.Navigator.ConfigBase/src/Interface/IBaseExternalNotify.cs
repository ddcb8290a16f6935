using System;
using System.Collections.Generic;
using System.Windows.Forms;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.ConfigBase.Interface
{
    /// <summary>
    /// Calls from the host application into the diagram component; unless stated otherwise, int
    /// results are 0 on success and nonzero on failure.
    /// </summary>
    public interface IBaseExternalNotify
    {
        /// <summary>
        /// 編集中かを確認する
        /// </summary>
        bool IsEdit();

        /// <summary>
        /// フォーカスを持っているか調べる
        /// </summary>
        bool IsFocus();

        /// <summary>
        /// ズーム
        /// </summary>
        /// <param name="fZoom">ズーム値</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int Zoom(float fZoom);

        /// <summary>
        /// ユニット選択ダイアログで変更した色設定をオブジェクトに反映する
        /// </summary>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int UpdateColorInfo(List<ColorInfo> colorList);

        /// <summary>
        /// 接続点ダイヤログで確定した表示方法をオブジェクトに反映する
        /// </summary>
        int UpdateOption(OptionInfo optionInfo);

        /// <summary>
        /// 編集を確定する
        /// </summary>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int EndEdit();

        /// <summary>
        /// 選択されているすべての図形の情報を取得
        /// </summary>
        DataProperty GetDataProperty();

        /// <summary>
        /// 指定対象を指定した状態にします。
        /// </summary>
        int SelectObjects(List<SCObject> SCObjectList, bool bMove);

        /// <summary>
        /// 全オブジェクトをすべて取得します。
        /// </summary>
        /// <param name="SCObjectList">描画オブジェクトリスト</param>
        int GetAllObjects(out List<SCObject> SCObjectList);

        //-------------------UndoRedo
        /// <summary>
        /// 指定した描画オブジェクトから描画します
        /// </summary>
        /// <param name="SCObjectList">描画するオブジェクトが入っているリストのリスト</param>
        int CreateNode(List<List<SCObject>> SCObjectList);

        /// <summary>
        /// 指定したオブジェクトと同じ描画オブジェクトを持つ図形の再描画
        /// </summary>
        /// <param name="SCObjectList">再描画するオブジェクトが入っているリストのリスト</param>
        int ReloadObject(List<List<SCObject>> SCObjectList);

        /// <summary>
        /// 指定したリストに基づいて描画する
        /// </summary>
        /// <param name="SCObjectList">描画データ</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int CreateNode(List<SCObject> SCObjectList);

        /// <summary>
        /// 指定したオブジェクトと同じ描画オブジェクトを持つ図形を再描画する
        /// </summary>
        /// <param name="SCObjectList">再描画する描画データ</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int ReloadObject(List<SCObject> SCObjectList);

        /// <summary>
        /// 指定したオブジェクトを元に図形を再描画
        /// </summary>
        /// <param name="SCObjectList">再描画する描画データ</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int UpdateParameter(List<SCObject> SCObjectList);

        /// <summary>
        /// 指定したオブジェクトを削除
        /// </summary>
        /// <param name="uiObjectID">オブジェクトID</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int DeleteObject(UInt32 uiObjectID);

        //CommonComponents2は、Artで使用する設定をこのタイミングで設定する
        //CommonComponentsは、設定ツールで使用する設定をこのタイミングで設定する
        /// <summary>
        /// アプリケーションからの共通コンポーネントのViewを渡しにくる。
        /// </summary>
        /// <param name="ipViewHandle">ウインドウ</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int SetParent(IntPtr ipViewHandle);

        /// <summary>
        /// 設定アプリケーションのデータマネージャをセットする
        /// ※Artの場合は、コンポーネント側で、ユニット設定。
        /// </summary>
        /// <param name="dataManager">設定アプリケーションのデータマネージャ</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int SetDataManager(AbstractDataManager dataManager);

        /// <summary>
        /// 指定したプロジェクトを使用して図形を書く
        /// </summary>
        /// <param name="strLinkFilePath">リンクするプロジェクトのパス</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int ConfigControl_Load(string strLinkFilePath);

        /// <summary>
        /// 自動リサイズ
        /// </summary>
        /// <param name="width">横</param>
        /// <param name="height">縦</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int AutoResize(int width, int height);

        /// <summary>
        /// 構成編集のActivate処理
        /// </summary>
        /// <param name="bActive">false:構成編集側へフォーカスを設定する、true:ほかのアプリのウインドウへ構成編集のフォーカスを設定する</param>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int ActiveConfigControl(bool bActive);

        /// <summary>
        /// ControlのHandleを返却する
        /// </summary>
        /// <returns>0以外：Handle</returns>
        IntPtr GetControlHandle();

        /// <summary>
        /// オブジェクト配置情報を返却する
        /// </summary>
        /// <returns>オブジェクト配置情報</returns>
        List<SCObject> GetSelectObjects();

        /// <summary>
        /// アプリケーションを閉じるタイミングで共通コンポーネント側で使用したメモリを解放する。
        /// </summary>
        /// <returns>0：正常終了、0以外：異常終了</returns>
        int ClearMemory();

        /// <summary>
        /// アクティブツール取得 
        /// </summary>
        /// <returns>アクティブツール状態</returns>
        ActiveToolStatus GetActiveToolStatus();

        /// <summary>
        /// ユニット名と型式の切り替え
        /// </summary>
        /// <returns>true：ユニット名 false：型式</returns>
        bool GetUnitDisplayState();

        /// <summary>
        /// プロジェクト名・プロジェクト梱包形式を取得する
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        /// <param name="pacageType">プロジェクト梱包形式</param>
        int GetProjectInfo(out string projectName, out UInt32 pacageType);

        /// <summary>
        /// Q/QSモード 切り替え
        /// </summary>
        int SwitchDisplayMode();

        /// <summary>
        /// パラメータチェック
        /// </summary>
        int CheckParameterInfo(ParamData pData, out List<UInt32> listObjectID);
        int UpdateImportECADStatus(List<SCObject> scObjectList);
    }
}
