using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Camera.CameraConfigurationSetting.Common.Utility;

namespace Camera.CameraConfigurationSetting.ViewController.CustomControls
{
    /// <summary>
    /// グリッドセルのユーザデータ構造クラス
    /// </summary>
    internal class UserDataTemplate
    {
        /// <summary>
        /// セル座標に一致する定義からIDを取得して保存する
        /// </summary>
        /// <param name="idName">ID文字列</param>
        /// <param name="dataType">このセル情報の書き込み仕様</param>
        /// <param name="targetCellRange">このデータが示す範囲を定義</param>
        public UserDataTemplate(string idName, Type dataType, CellRange targetCellRange)
        {
            // New cells start editable and without an error, so they show the normal colours until
            // ChangeCanEdit or ChangeIsError is called.
            IDName = idName;
            // The range is stored as given, and UserData is the link from the cell back to this
            // object.
            TargetCellRange = targetCellRange;
            DataType = dataType;
            CanEdit = true;
            IsError = false;
        }

        /// <summary>
        /// セルの担当しているID
        /// </summary>
        public string IDName { get; }
    

        /// <summary>
        /// 当セルの座標情報
        /// </summary>
        public CellRange TargetCellRange { get; }

        /// <summary>
        /// このセルのデータ仕様
        /// </summary>
        public Type DataType { get; }

        /// <summary>
        /// 編集可能:当該セルを編集可能な値にする
        /// </summary>
        public bool CanEdit { get; set; }

        /// <summary>
        /// 表示エラー:当セルの設定値が不正のとき当該セルの当該値をエラーと判断して正常な値に更新を促す
        /// </summary>
        public bool IsError { get; set; }
    }

    /// <summary>
    /// Adds the SettingID to a cell, so editing it can be traced back to a camera setting.
    /// </summary>
    internal class UserDataTemplateForCameraSetting : UserDataTemplate
    {
        /// <summary>
        /// セル座標に一致する定義からSettingIDを取得して保存する
        /// </summary>
        /// <param name="settingID">SettingID</param>
        /// <param name="idName">ID文字列</param>
        /// <param name="dataType">このセル情報の書き込み仕様</param>
        /// <param name="targetCellRange">このデータが示す範囲を定義</param>
        public UserDataTemplateForCameraSetting(SettingID settingID, string idName, Type dataType, CellRange targetCellRange)
            : base(idName, dataType, targetCellRange)
        {
            SettingID = settingID;
        }

        /// <summary>
        /// セルの担当している設定情報を取得するためのSettingID
        /// </summary>
        public SettingID SettingID { get; }
    }

    /// <summary>
    /// IDName of the base holds the parent ID, and IDName2 holds the child ID.
    /// </summary>
    internal class UserDataTemplateForCameraType : UserDataTemplate
    {
        /// <summary>
        /// セル座標に一致する定義から親IDと子IDを取得して保存する
        /// </summary>
        /// <param name="idName1">親ID文字列</param>
        /// <param name="idName2">子ID文字列</param>
        /// <param name="dataType">このセル情報の書き込み仕様</param>
        /// <param name="targetCellRange">このデータが示す範囲を定義</param>
        public UserDataTemplateForCameraType(string idName1,string idName2, Type dataType, CellRange targetCellRange)
            : base(idName1, dataType, targetCellRange)
        {
            IDName2 = idName2;
        }

        /// <summary>
        /// セルの担当している子カメラのID
        /// </summary>
        public string IDName2 { get; }
    }
}
