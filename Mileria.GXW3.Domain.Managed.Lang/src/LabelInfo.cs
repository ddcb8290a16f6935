using System;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ラベル情報
    /// </summary>
    public abstract class LabelInfo
    {
        /// <summary>
        /// ドメイン情報
        /// </summary>
        public DomainInfo DomainInfo;

        /// <summary>
        /// ラベルID
        /// </summary>
        public Id LabelId;

        /// <summary>
        /// ラベル名
        /// </summary>
        public string Name;

        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName;

        /// <summary>
        /// コメント
        /// </summary>
        public string Comment;

        /// <summary>
        /// 固定値
        /// </summary>
        public string Constant;

        /// <summary>
        /// PLCオフセット値
        /// </summary>
        public long Offset; 

        /// <summary>
        /// FBインスタンスID
        /// </summary>
        public long InstanceId;

        /// <summary>
        /// 初期値
        /// </summary>
        public string InitValue;

        /// <summary>
        /// 備考
        /// </summary>
        public string Remark;

        /// <summary>
        /// ラベルタイプ
        /// </summary>
        public TypeInfo LabelType;

        /// <summary>
        /// ラベルタイプの文字列(アノテーション設定ダイアログ用）
        /// </summary>
        public string LabelTypeString;

        /// <summary>
        /// 保持属性
        /// </summary>
        public Persistence Persistence;

        /// <summary>
        /// ラベル区分属性を文字列表現で返す。
        /// EB713 対応（POU表示用ウィンドウに表示するラベルに区分表示が違っている不具合修正）
        /// </summary>
        /// <returns>ラベル区分属性（ラベルを使用している位置によって取るパターンが変化）</returns>
        public abstract string GetLabelClassExpression();

        /// <summary>
        /// ラベルIDを元にラベルを生成する。
        /// </summary>
        public Label Label { get { return new Label(LabelId); } }

        /// <summary>
        /// C言語で使用する変数タイプを返却
        /// </summary>
        public VariableType VariableType { get { return LabelType.Type; } }


        /// <summary>
        /// ラベルモード
        /// </summary>
        public LabelMode Mode { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">ラベル名</param>
        /// <param name="domainInfo">ドメイン情報</param>
        /// <param name="vt">ラベル種別</param>
        /// <param name="pt">保持属性</param>
        public LabelInfo(string name, DomainInfo domainInfo, TypeInfo vt, Persistence pt)
        {
            // Text fields start as empty strings so display code can concatenate them without null
            // checks. InitValue is the exception and stays null until set.
            Name = name;
            DeviceName = string.Empty;
            Comment = string.Empty;
            Constant = string.Empty;
            // コンストラクタ引数
            DomainInfo = domainInfo;
            // LabelType can be null here. VariableType reads LabelType.Type, so it throws until a
            // type is assigned.
            LabelType = vt;
            Persistence = pt;
            InitValue = null;
            Remark = string.Empty;
            LabelTypeString = string.Empty;
            // Offset and InstanceId keep their default of 0 and LabelId stays null. The Label
            // property wraps whatever LabelId holds at the time of the call, so each call returns
            // a new Label.
            Mode = LabelMode.None;
        }



    }
}
