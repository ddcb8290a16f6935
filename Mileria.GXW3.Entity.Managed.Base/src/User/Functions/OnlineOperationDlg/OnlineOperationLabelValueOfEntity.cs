using Mileria.GXW3.Entity.Managed.Framework;
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ラベル値情報の種類
    /// </summary>
    public enum LabelValueKind : uint
    {
        /// <summary>
        /// The kinds are numbered implicitly from 0 to 6 in the order written, and the underlying
        /// type is uint. Inserting a kind between existing ones shifts the number of every kind
        /// below it.
        /// </summary>
        GVLabelData = 0,
        /// <summary>
        /// Safety_GVLabelData and Common_GVLabelData sit directly after GVLabelData, and
        /// Safety_LVLabelData sits after LVLabelData. Each variant is therefore the next number
        /// after its base kind, for example LVLabelData 4 and Safety_LVLabelData 5.
        /// </summary>
        Safety_GVLabelData,
        Common_GVLabelData,
        /// <summary>
        /// LGVLabelData is 3 and comes before the local kinds. Global-style kinds take 0 to 3 and
        /// local-style kinds take 4 to 6.
        /// </summary>
        LGVLabelData,
        LVLabelData,
        Safety_LVLabelData,
        LLVLabelData,
        /// <summary>
        /// LabelDataMax is 7, the number of kinds above it, and is a bound rather than a kind. A
        /// new kind has to be placed above it so the count stays correct. The get and set methods
        /// in this file pick a table with bForCpuFlag rather than with this enum.
        /// </summary>
        LabelDataMax
    };

    /// <summary>
    /// オンライン操作メモリ操作情報を管理するクラス
    /// </summary>
    public interface IOnlineOperationMemoryOperation : IElement
    {
        /// <summary>
        /// ラベルXML情報のデータを取得する
        /// </summary>
        /// <param name="LabelXmlData">ラベルXML情報データ</param>
        void GetLabelXmlInfoData(out LabelXmlInfo LabelXmlData);
        /// <summary>
        /// ラベルXML情報のデータを設定する
        /// </summary>
        /// <param name="LabelXmlData">ラベルXML情報データ</param>
        void SetLabelXmlInfoData(ref LabelXmlInfo LabelXmlData);
        /// <summary>
        /// ラベルXML情報をクリアする
        /// </summary>
        void ClearLabelXmlInfoData();

        /// <summary>
        /// ラベル値情報のパスを取得する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="strLabelValueXmlPath">ラベル値XMLのパス</param>
        void GetLabelValueInfoXmlPath([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, out string strLabelValueXmlPath);

        /// <summary>
        /// グローバルラベル値情報を取得する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="vecGlobelLabelValueInfo">グローバルラベル値情報</param>
        void GetGlobelLabelValueInfo([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, out LabelValueInfoList vecGlobelLabelValueInfo);

        /// <summary>
        /// ロカールラベル値情報を取得する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="vecLocalLabelValueInfo">ロカールラベル値情報</param>
        void GetLocalLabelValueInfo([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, out LabelValueInfoList vecLocalLabelValueInfo);

        /// <summary>
        /// ラベル値情報ステータスを取得する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="wReturnStatus">ラベル値情報ステータス</param>
        void GetLabelValueInfoStatus([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, out uint wReturnStatus);

        /// <summary>
        /// ラベル値情報のパスを設定する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="strLabelValueXmlPath">ラベル値XMLのパス</param>
        void SetLabelValueInfoXmlPath([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, string strLabelValueXmlPath);

        /// <summary>
        /// グローバルラベル値情報を設定する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="vecGlobelLabelValueInfo">グローバルラベル値情報</param>
        void SetGlobelLabelValueInfo([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, LabelValueInfoList vecGlobelLabelValueInfo);

        /// <summary>
        /// ロカールラベル値情報を設定する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="vecLocalLabelValueInfo">ロカールラベル値情報</param>
        void SetLocalLabelValueInfo([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, LabelValueInfoList vecLocalLabelValueInfo);

        /// <summary>
        /// ラベル値情報ステータスを設定する。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        /// <param name="wReturnStatus">ラベル値情報ステータス</param>
        void SetLabelValueInfoStatus([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag, uint wReturnStatus);

        /// <summary>
        /// ラベル値情報テーブルをクリアする。
        /// </summary>
        /// <param name="bForCpuFlag">対象CPU/共通ラベル: TRUE 二重化共通ラベル: FALSE</param>
        void ClearLabelValueInfoTable([MarshalAs(UnmanagedType.U1)] bool bForCpuFlag);
    }
}
