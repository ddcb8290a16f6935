using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.ConsistencyCheck.Managed
{
    /// <summary>
    /// 不整合機能一覧のデータクラス
    /// </summary>
    public class AddOnInfo : IComparable<AddOnInfo>
    {
        /// <summary>
        /// アドオン名
        /// </summary>
        public string AddOnName { get; set; }

        /// <summary>
        /// Supportバージョン
        /// </summary>
        public Version SupportVersion { get; set; }

        /// <summary>
        /// MCSバージョン番号
        /// </summary>
        public Version McsVersion { get; set; }

        /// <summary>
        /// MotionSystemユニット/MCSモジュールバージョン
        /// </summary>
        public Version MotionSystemVersion { get; set; }

        /// <summary>
        /// MCSバージョンの不整合有無
        /// </summary>
        public bool McsInconsistentFlag { get; set; }

        /// <summary>
        /// MotionSystemユニットバージョンの不整合有無
        /// </summary>
        public bool MotionSystemInconsistentFlag { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnInfo()
        {
            this.AddOnName = "";
            // Version() is 0.0, so an entry whose versions were never set shows 0.0 rather than
            // failing when it is compared or printed.
            this.SupportVersion = new Version();
            this.McsVersion = new Version();
            this.MotionSystemVersion = new Version();
            this.McsInconsistentFlag = false;
            this.MotionSystemInconsistentFlag = false;
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">比較する値</param>
        /// <returns>比較結果
        /// 負: インスタンスがobjよりも前に出現する。
        /// 0: 同じ位置である。
        /// 正: インスタンスがobjよりも後に出現する。
        /// </returns>
        public int CompareTo(AddOnInfo obj)
        {
            int compareResult = 0;
            // When either name is null the result is 0, so a null-named entry sorts as equal to
            // every other entry and its place after a sort is not fixed. The comparison is
            // culture-sensitive, so the order can change with the current culture.
            if (obj.AddOnName != null && this.AddOnName != null)
            {
                compareResult = this.AddOnName.CompareTo(obj.AddOnName);
            }

            return compareResult;
        }
    }

    /// <summary>
    /// 不整合機能一覧のデータクラス
    /// </summary>
    public class ConsistencyCheckResultData : IComparable<ConsistencyCheckResultData>
    {
        /// <summary>
        /// 機能名
        /// </summary>
        public string FunctionName { get; set; }

        /// <summary>
        /// 不整合機能の有無
        /// </summary>
        public bool InconsistentFlag { get; set; }

        /// <summary>
        /// ファンクションNo
        /// </summary>
        public int FunctionNumber { get; set; }

        /// <summary>
        /// アドオン情報リスト
        /// </summary>
        public List<AddOnInfo> AddOnInfoList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConsistencyCheckResultData()
        {
            this.FunctionName = "";
            this.InconsistentFlag = false;
            this.FunctionNumber = 0;
            // The list starts empty rather than null, so callers can add or loop without a null
            // check; a function with no add-ons yields an empty list.
            this.AddOnInfoList = new List<AddOnInfo>();
        }

        /// <summary>
        /// 比較メソッド
        /// </summary>
        /// <param name="obj">比較する値</param>
        /// <returns>比較結果
        /// 負: インスタンスがobjよりも前に出現する。
        /// 0: 同じ位置である。
        /// 正: インスタンスがobjよりも後に出現する。
        /// </returns>
        public int CompareTo(ConsistencyCheckResultData obj)
        {
            // Plain subtraction keeps the sign right only while the two numbers differ by less
            // than int range; function numbers far apart, such as int.MinValue against a positive
            // value, would overflow and flip the order. An obj of null throws.
            return (this.FunctionNumber - obj.FunctionNumber);
        }
    }

    /// <summary>
    /// 不整合機能を表示するデータクラス
    /// </summary>
    class AddOnInconsistentFunctionRow
    {
        /// <summary>
        /// 機能名
        /// </summary>
        public string FunctionName { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnInconsistentFunctionRow()
        {
            this.FunctionName = "";
        }
    }

    /// <summary>
    /// アドオンのバージョン情報を表示するデータクラス
    /// </summary>
    class AddOnVersionInfoRow
    {
        /// <summary>
        /// 機能名
        /// </summary>
        public string FunctionName { get; set; }

        /// <summary>
        /// アドオン名
        /// </summary>
        public string AddOnName { get; set; }

        /// <summary>
        /// Supportバージョン
        /// </summary>
        public string SupportVersion { get; set; }

        /// <summary>
        /// MCSバージョン番号
        /// </summary>
        public string McsVersion { get; set; }

        /// <summary>
        /// MotionSystemユニット/MCSモジュールバージョン
        /// </summary>
        public string MotionSystemVersion { get; set; }

        /// <summary>
        /// 不整合有無
        /// </summary>
        [Browsable(false)]
        public bool InconsistentFlag { get; set; }

        /// <summary>
        /// MCSバージョンの不整合有無
        /// </summary>
        [Browsable(false)]
        public bool McsInconsistentFlag { get; set; }

        /// <summary>
        /// MotionSystemユニットバージョンの不整合有無
        /// </summary>
        [Browsable(false)]
        public bool MotionSystemInconsistentFlag { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddOnVersionInfoRow()
        {
            this.FunctionName = "";
            this.AddOnName = "";
            // Versions are held as text here because the row is shown in the grid as is; the
            // source Version values have to be turned to strings before they are put in.
            this.SupportVersion = "";
            this.McsVersion = "";
            this.MotionSystemVersion = "";
            // These flags are hidden from the grid by Browsable(false), yet they stay on the row
            // so the display can still mark mismatched cells.
            this.InconsistentFlag = false;
            this.McsInconsistentFlag = false;
            this.MotionSystemInconsistentFlag = false;
        }
    }
}
