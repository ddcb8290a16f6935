/*
 * Declares the contract through which the device comment editor reads and changes comment data,
 * looks up devices, keeps per-pane view state, and drives zoom, font, undo/redo and CSV transfer.
 * Most queries return a bool for success and hand their data back through out or ref parameters,
 * so callers should check the bool before using those values. Changes are announced through the
 * five events at the top and the font event further down.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceComment;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    /// <summary>
    /// Takes a unit name string and returns a bool; no member of IDataAdapter takes or returns this
    /// delegate.
    /// </summary>
    public delegate bool HasSampleCommentDelegate(string unitName);

    // マルチコメントエディタによって実装されるインタフェース
    public interface IDataAdapter
    {
        // イベントハンドラ
        event EventHandler<EventArgs> UpdateCmtLengthEventHandler;
        event EventHandler<EventArgs> UpdateCommentMultitSettingsEventHandler;
        /// <summary>
        /// Unlike its neighbours, this event uses the UpdateCommentDataEventHandler delegate, so
        /// subscribers receive UpdateCommentDataEventArgs rather than plain EventArgs.
        /// </summary>
        event UpdateCommentDataEventHandler UpdateCommentDataEventHandler;
        event EventHandler<EventArgs> UpdateDeviceNameEventHandler;
        event EventHandler<EventArgs> UpdateAutoIMEEventHandler;

        /// <summary>
        /// Two overloads: one takes a GXW3StringID, the other a raw int identifier.
        /// </summary>
        string GetString(GXW3StringID id);
        string GetString(int id);
        string GetFontName();

        // 印刷判定
        void SetIsPrint(bool bIsPrint);
        // コメント文字数
        int GetCmtLength();
        // IME自動選択
        bool GetAutoIME();

        bool IsLocal();
        string GetName();

        /// <summary>
        /// Writes a batch of comments in one call; a GXW3StringID travels with the batch, as it
        /// does for the ClearAllValue overloads and ClearValue.
        /// </summary>
        bool SetValue(List<CommentData> commentDataList, GXW3StringID description);
        // コメントのインポート
        bool BeginImport();
        /// <summary>
        /// Single-item and list overloads, both in the BeginImport/EndImport group, and both report
        /// success as a bool.
        /// </summary>
        bool ImportValue(CommentData commentData);
        bool ImportValue(List<CommentData> commentDataList);
        bool EndImport();
        // 1コメント取得
        bool GetValue(CommentData commentData);
        // 指定デバイスに登録されている個数を取得
        bool GetRegisterdCount(DeviceSet device, out Int32 count);
        // 指定デバイスが登録されている位置を取得
        bool GetRegisterdIndex(DeviceSet device, out Int32 index);
        // device から offset 個めのコメントをlimit 個取得する。
        // deviceはNo.を指定しなければdevice範囲内を対象とする
        // noSetListの個数はlimitとなる
        //
        // 例
        // device = M1-M4096  offset = 3 limit = 2
        // M1のデータが1個め
        // noSetListには、
        // unregistered = 1、device = M1~M3,
        // unregistered = 1、device = M4
        // が返される
        bool GetDeviceList(DeviceSet device, Int32 offset, Int32 limit, out List<DeviceNoSet> noSetList);
        // 未登録デバイスのリストを取得
        //
        // 例
        // device = M1-M4096
        // 登録されているデバイスがM1のみ
        // noSetListには、
        // unregistered = 0、device = M1
        // unregistered = 1、device = M2~M4096
        // が返される
        bool GetIncompleteList(DeviceSet device, out List<DeviceNoSet> noSetList);
        // 未登録デバイスのリストを取得
        //
        // 例
        // 共通デバイスでM1、M4を登録
        // Xブロックでコメント番号1かつX1を登録
        // ブロック1でコメント番号2のとき
        // okCmtNoListMapには、
        // 共通デバイス : M4 < M2 < M3
        // Xブロック : X1 < X2
        // ブロック1 : Xブロック、共通、ブロック1
        // プロジェクト : ブロック1
        // の状態でコメント番号が返される
        bool GetAllIncompleteList(out Dictionary<DeviceCodeSet, List<Int32>> okCmtNoListMap);
        /// <summary>
        /// The second overload adds a DeviceSet argument naming the device range.
        /// </summary>
        bool ClearAllValue(GXW3StringID description);
        bool ClearAllValue(DeviceSet device, GXW3StringID description);
        bool ClearValue(List<CommentData> commentDataList, GXW3StringID description);
        bool SetSplitterPosition(Int32 splitterPosition);
        Int32 GetSplitterPosition();
        /// <summary>
        /// Pane-scoped view state: each Set method has a Get counterpart keyed by the same paneNo,
        /// which returns its value through an out parameter.
        /// </summary>
        bool SetDeviceName(Int32 paneNo, string deviceName);
        bool GetDeviceName(Int32 paneNo, out string deviceName);
        bool SetDeviceNameHistory(Int32 paneNo, List<string> deviceNameHistory);
        bool GetDeviceNameHistory(Int32 paneNo, out List<string> deviceNameHistory);
        bool SetColumnWidthList(Int32 paneNo, List<Int32> columnWidthList);
        bool GetColumnWidthList(Int32 paneNo, out List<Int32> columnWidthList);
        bool SetCommentFilter(Int32 paneNo, CommentFilter commentFilter);
        bool GetCommentFilter(Int32 paneNo, out CommentFilter commentFilter);
        bool SaveZoomScale();
        void InitZoomScale();
        /// <summary>
        /// The undo and redo counts are exposed separately from Undo and Redo, which take a name
        /// string and return bool.
        /// </summary>
        Int32 GetUndoCount();
        Int32 GetRedoCount();
        bool Undo(string name);
        bool Redo(string name);
        bool ClearAllUndoRedoPoints();
        bool GetEnabled();
        bool GetEditable(int cmtNo);
        string GetCommentTitle(int cmtNo, bool bAddVisible);
        bool SetMultiCommentInfo(MultiCommentInfo multiCommentInfo);
        bool GetMultiCommentInfo(out MultiCommentInfo multiCommentInfo);
        bool IsMultiEditableComment();
        Int32 GetCommentCol(string szCommentTitle);
        /// <summary>
        /// nameCheck is optional and defaults to true, so a caller must pass false explicitly to
        /// change it.
        /// </summary>
        bool GetDeviceInfo(string deviceName, out DeviceInfo deviceInfo, bool nameCheck = true);
        string GetDeviceString(DeviceSet device);
        bool HasExtendedDevice(string deviceName);
        bool IsSafetyDevice(string deviceName);
        bool CheckDeviceOptionRange(string deviceName);
        string GetDeviceType(DeviceCodeSet codeSet);
        string GetFirstDeviceString(DeviceCodeSet codeSet);

        /// <summary>
        /// FontInfo comes back through an out parameter, and UpdateFontInfoEventHandler is the
        /// matching change event; SetFontSize and CheckGridFontPoints both take a float point size.
        /// </summary>
        bool GetFontInfo(out FontInfo info);
        event EventHandler<EventArgs> UpdateFontInfoEventHandler;
        bool SetFontSize(float size);
        bool CheckGridFontPoints(float newPoints);

        /// <summary>
        /// Connect and disconnect take no arguments and return void, so any failure is not reported
        /// to the caller.
        /// </summary>
        void ConnectZoomInfo();
        void DisconnectZoomInfo();

        /// <summary>
        /// IncreaseZoom has a parameterless form and one taking an explicit Int32 ZoomScale, while
        /// DecreaseZoom has only the parameterless form; each direction has its own Can query.
        /// </summary>
        void IncreaseZoom();
        void IncreaseZoom(Int32 ZoomScale);
        bool CanIncreaseZoom();

        void DecreaseZoom();
        bool CanDecreaseZoom();

        // 共通フォーマットを作成
        void CreateCommonClipboardFormat(List<string> deviceList, IDataObject dataObject);

        // 使用されている装置を世代も考慮して使用されているデバイスリストを作成して返す
        HashSet<UInt64> GenerateUsedDeviceList(DeviceCodeSet devCodeSet);

        // 不要なコメントを削除する
        void DeleteUnusedComments();
        // 固定言語のコメント取得
        bool GetFixedLanguageTitle(string lang, ref string title, ref int cmtNo);

        string GetPCTypeString();
        string GetPlcName();
        string GetCurrentCultureName();
        /// <summary>
        /// uiXYNo is passed by ref, so the caller supplies a variable that the call may overwrite;
        /// the bool reports success.
        /// </summary>
        bool GetOwnCpuXYNo(ref UInt32 uiXYNo);

        /// <summary>
        /// Both CSV operations take a WinForms Control as parent and return bool.
        /// </summary>
        bool CsvImport(Control parent);
        bool CsvExport(Control parent);
        bool IsReadOnly();
    }
}
