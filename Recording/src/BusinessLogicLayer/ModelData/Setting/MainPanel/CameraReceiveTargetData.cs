using System.Collections.Generic;
namespace Recording.BusinessLogicLayer.ModelData.Setting.MainPanel
{
 /// <summary>
 /// ユニット（カメラレコーダユニット）のカメラ録画対象ユニット情報を格納するデータクラス。
 /// </summary>
 internal class CameraReceiveTargetData
 {
 /// <summary>
 /// A new unit starts with an empty camera list, zero unit buffer and the slave role until the unit
 /// data is copied in.
 /// </summary>
 public CameraReceiveTargetData()
 {
 this.CameraSettingDataList = new List<CameraSettingData>();
 // The unit buffer is the upper limit for the sum of the selected cameras' CameraRecordingBuffer
 // values.
 this.CameraRecordingBuffer = 0;
 this.IsMasterUnit = false;
 }
 /// <summary>
 /// マスターフラグを取得・設定する。
 /// </summary>
 public bool IsMasterUnit { get; set; }
 /// <summary>
 /// ユニットIONoを取得・設定する。
 /// </summary>
 public uint UnitIoNo { get; set; }
 /// <summary>
 /// ユニットIONo（10進数）を取得・設定する。
 /// </summary>
 public string UnitIoNoForDecimal { get; set; }
 /// <summary>
 /// ユニットNoを取得・設定する。
 /// </summary>
 public int UnitNo { get; set; }
 /// <summary>
 /// ユニットの種類を取得・設定する。
 /// </summary>
 public string UnitType { get; set; }
 /// <summary>
 /// ユニットカメラ録画バッファを取得・設定する。
 /// </summary>
 public int CameraRecordingBuffer { get; set; }
 /// <summary>
 /// ユニットを挿入しているスロット番号を取得・設定する。
 /// </summary>
 public ushort SlotNo { get; set; }
 /// <summary>
 /// ユニットの固定コードを取得・設定する。
 /// </summary>
 public uint InherentCode { get; set; }
 /// <summary>
 /// ユニットの接続カメラ数を取得・設定する。
 /// </summary>
 public uint NumberOfCameras { get; set; }
 /// <summary>接続カメラ設定情報 </summary>
 public List<CameraSettingData> CameraSettingDataList { get; set; }
 /// <summary>
 /// コンバートバージョンの異常有無を取得・設定する
 /// </summary>
 public bool IsUnknownVersion { get; set; }
 /// <summary>
 /// ユニットパラメータの異常有無を取得・設定する
 /// </summary>
 public bool IsUnknownParameter { get; set; }
 /// <summary>
 /// 設定を保持するクラス
 /// </summary>
 public class CameraSettingData
 {
 /// <summary>
 /// Row index across all units, counted from 0. Unit 1 holds rows 0 to 3 and unit 2 holds rows 4 to
 /// 7. The row lookups search by this value.
 /// </summary>
 public int RowNum { get; set; }
 /// <summary>カメラ選択チェックボックスのチェック状態を取得・設定する</summary>
 public bool TargetState { get; set; }
 /// <summary>
 /// Camera number within its unit, from 1 to 4. It is matched against the recording settings and
 /// the event trigger entries.
 /// </summary>
 public int CameraNo { get; set; }
 /// <summary>IPアドレスを取得・設定する</summary>
 public string IpAddress { get; set; }
 /// <summary>カメラバッファ（ビットレート換算[Mbit]）を取得・設定する。</summary>
 public double CameraBuffer { get; set; }
 ///<summary>画質設定の画質を基に算出したカメラ録画バッファ値 算出値(MBytes)を取得・設定する </summary>
 public int CameraRecordingBuffer { get; set; }
 /// <summary>解像度を取得・設定する。</summary>
 public int Resolution { get; set; }
 /// <summary>フレームレートを取得・設定する。</summary>
 public int FrameRate { get; set; }
 /// <summary>
 /// 圧縮方式を取得・設定する。
 /// </summary>
 public int Codec { get; set; }
 /// <summary>
 /// 画質を取得・設定する。
 /// </summary>
 public int Quality { get; set; }
 /// <summary>コメントを取得・設定する。</summary>
 public string CameraComment { get; set; }
 /// <summary>カメラ設定情報</summary>
 public bool CameraEnabled { get; set; }
 /// <summary>カメラ種別</summary>
 public int CameraType { get; set; }
 /// <summary>簡易設定モード</summary>
 public bool SimpleSettingMode { get; set; }
 }
 }
}
