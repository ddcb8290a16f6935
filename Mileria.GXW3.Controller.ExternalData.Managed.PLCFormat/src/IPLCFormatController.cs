using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat {
    /// <summary>
    /// PLCFormatコントローラインターフェース
    /// </summary>
    public interface IPLCFormatController : Mileria.GXW3.ServiceBus.Managed.IService {
        #region メソッド

        /// <summary>
        /// ヘッダデータ部のトリミング
        /// </summary>
        /// <param name="lpbinaryList">ヘッダデータ部付加PLCファイルデータバイナリ配列</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool TrimHeaderData(List<byte> lpbinaryList);

        /// <summary>
        /// ブロックパスワード情報リストの取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="vecPasswdInfo">[Out]ブロックパスワード情報リスト</param>
        /// <param name="szRootName">ルートモジュール名</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetBlockPasswordList(ulong ElementID, List<Tuple<string, List<byte>, byte>> vecPasswdInfo, string szRootName);

        /// <summary>
        /// プログラム関連PLCデータ[プログラムFB]を取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="FileName">ファイル名</param>
        /// <param name="ucBinaryData">PLCロジック変数 元付きファイル情報</param>
        /// <param name="bMemCardFlg">メモリカード扱いフラグ</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_Program(ulong ElementID, string FileName, List<byte> ucBinaryData, [MarshalAs( UnmanagedType.U1 )] bool bMemCardFlg);

        /// <summary>
        /// ズームステップ番号を実ファイル先頭からのステップ番号に変換する
        /// </summary>
        /// <param name="ullPouId">POUオブジェクト領域のID</param>
        /// <param name="iTargetSfcStepNo">対象のSFCステップ番号</param>
        /// <param name="iActionObjectId">対象のアクションオブジェクトID</param>
        /// <param name="ulStartStep">[out]対象のデバイス領域</param>
        /// <param name="ulEndStep">[out]対象のデバイス領域</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool ConvertZoomStepToFileStep(ulong ullPouId, int iTargetSfcStepNo, int iActionObjectId, ref uint ulStartStep, ref uint ulEndStep);

        /// <summary>
        /// オリジナル or ZoomIn状態で指定したステップから計測共通ステップのステップ情報を取得する
        /// </summary>
        /// <remarks>
        ///  SFCのステップがAND展開され、複数本マッピングされている場合、
        ///  下の展開先STEPを指定した場合にも共通STEP情報を取得できるよう考慮する。
        /// </remarks>
        /// <param name="ullPouId">POUオブジェクト領域のID</param>
        /// <param name="iTargetSfcStepNo">対象のSFCステップ番号</param>
        /// <param name="ulStartStep">[out]対象のデバイス領域</param>
        /// <param name="ulEndStep">[out]対象のデバイス領域</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetMeasurementTargetStepNumber(ulong ullPouId, int iTargetSfcStepNo, ref uint ulStartStep, ref uint ulEndStep);

        /// <summary>
        /// プログラム関連PLCデータ[プログラムFB]を取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="FileName">ファイル名</param>
        /// <param name="ucBinaryData">PLCロジック変数 元付きファイル情報</param>
        /// <param name="bMemCardFlg">メモリカード扱いフラグ</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_FBFile(ulong ElementID, string FileName, List<byte> ucBinaryData, [MarshalAs( UnmanagedType.U1 )] bool bMemCardFlg);

        /// <summary>
        /// PLCジョブ関連PLCデータ[CPUパラメータ]を取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="stCpuInfo">CPU情報</param>
        /// <param name="ucBlockArray">PLCパラメータ 先頭付きファイル情報</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_CPU(ulong ElementID, Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray);
        /// <summary>
        /// Overload that takes a block number instead of an element ID; like the element-ID form,
        /// it reports success through the U1-marshalled bool and appends its output to
        /// ucBlockArray, so the caller must pass a list it owns.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_CPU(Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo , ushort wBlockNo , List<byte> ucBlockArray);

        /// <summary>
        /// PLCジョブ関連PLCデータ[システムパラメータ]を取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="stCpuInfo">CPU情報</param>
        /// <param name="ucBlockArray">PLCパラメータ 先頭付きファイル情報</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_SafetyCPU(ulong ElementID, Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray);
        /// <summary>
        /// Block-number overload of the safety CPU request; the CPU information is taken by value
        /// as in the other parameter getters, so changes made inside the call are not seen by the
        /// caller.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_SafetyCPU(Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, ushort wBlockNo, List<byte> ucBlockArray);

        /// <summary>
        /// PLCジョブ関連PLCデータ[システムパラメータ]を取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="stCpuInfo">CPU情報</param>
        /// <param name="ucBlockArray">PLCパラメータ 先頭付きファイル情報</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_System(ulong ElementID, Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray);

        /// <summary>
        /// PLCジョブ関連PLCデータ[安全ユニットパラメータ]を取得
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="stCpuInfo">CPU情報</param>
        /// <param name="ucBlockArray">PLCパラメータ 先頭付きファイル情報</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetPLCData_SafetyUnit(ulong ElementID, Mileria.GXW3.Utility.Managed.Parameter.ST_PARAM_CPU_INFO stCpuInfo, List<byte> ucBlockArray);

        /// <summary>
        /// プログラム属性情報CRCの付加
        /// </summary>
        /// <param name="ucBlockArray">PLCデータバイナリ配列</param>
        /// <param name="isCRC32">Extended Program Attach付加用</param>
        /// <param name="bFileFooter">ファイルフッタ付加用</param>
        /// <param name="bMirror">リダンダント設定</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool SetProgramAttachInfoCrc(List<byte> ucBlockArray, [MarshalAs( UnmanagedType.U1 )] bool isCRC32, [MarshalAs( UnmanagedType.U1 )] bool bFileFooter, [MarshalAs( UnmanagedType.U1 )] bool bMirror);

        /// <summary>
        /// PLCデータ[RAS設定情報]の設定
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="ucBinaryData">PLCデータ[RAS設定情報] バイナリデータリスト</param>
        /// <param name="programFileNames">プログラムファイル名(空配列。ダミー。DBチーム作成インターフェースとの互換性のために残しておく)</param>
        /// <param name="fileRegisterNames">ファイルレジスタ名(空配列。ダミー。DBチーム作成インターフェースとの互換性のために残しておく)</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool SetPLCData_MemoryDump(ulong                ElementID ,
                                   List<byte>           ucBinaryData ,
                                   List<string>         programFileNames ,
                                   List<string>         fileRegisterNames);
        /// <summary>
        /// PLCデータ[RAS設定情報]の設定
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="ucBinaryData">PLCデータ[RAS設定情報] バイナリデータリスト</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool SetPLCData_MemoryDump(ulong                ElementID ,
                                   List<byte>           ucBinaryData);
        /// <summary>
        /// ローカルデバイス設定を取り出す
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="szProgramFileName">プログラムファイル名</param>
        /// <param name="ucBinaryData">バイナリデータリスト[out]</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool SetPLCData_MemoryDumpForLocalDevice(
            ulong ElementID,
            string szProgramFileName,
            List<byte> ucBinaryData);
        /// <summary>
        /// ファイルレジスタ設定を取り出す
        /// </summary>
        /// <param name="ElementID">要素ID</param>
        /// <param name="szFileRegisterName">File Register名</param>
        /// <param name="ucBinaryData">バイナリデータ[out]</param>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool SetPLCData_MemoryDumpForFileRegister(
            ulong ElementID,
            string szFileRegisterName,
            List<byte> ucBinaryData);

        /// <summary>
        /// Fills ucHeaderData with the header for the element, selected by usFileIdentification.
        /// The list is passed in and filled, not returned, so the caller creates it and reads it
        /// once the bool result is true. The return value is marshalled as a one-byte bool,
        /// matching every other method in this contract, so any implementation across the native
        /// boundary must keep that single-byte layout or callers will read a wrong result.
        /// </summary>
        [return: MarshalAs( UnmanagedType.U1 )]
        bool GetHeaderData(
            List<byte> ucHeaderData,
            ulong elementID,
            ushort usFileIdentification
        );

        #endregion メソッド
    }
}
