/*
 * Writes converted Mil sequences into the Mil database file that belongs to one ladder body
 * element. Callers must call Create to set the element and get its Mil storage, then Open, Insert,
 * Commit and Close in that order; each later step uses the storage held in m_milStorage. Open
 * looks up the element, rejects anything that is not an ILdBody, and empties the table before any
 * inserts. Insert gives each sequence a new ID and a rising position from CreateAllPosList, and
 * the end sequence takes the top position.
 */
#region using

using System;
using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Lang;

using MELDOMAIN = Mileria.GXW3.Domain.Managed;
using MELENTITY = Mileria.GXW3.Entity.Managed;
#endregion

namespace Mileria.GXW3.Controller.ExternalData.Managed.ProgramConverter
{
    /// <summary>
    /// StorageOperatorアカウントの操作
    /// </summary>
    public class StorageOperator
    {
        #region 変数
        /// <summary>
        /// 要素ID
        /// </summary>
        private ulong m_elementID;

        /// <summary>
        /// MILデータベースエンティティ
        /// </summary>
        internal IMilStorage m_milStorage { get; private set; }

        #endregion

        #region 定数
        /// <summary>
        /// StepNoを1刻みにするための加算値
        /// </summary>
        readonly double AddValue = 1000;

        /// <summary>
        /// StepNoの最大値
        /// </summary>
        readonly double MaxPos = 1000000;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StorageOperator()
        {
            // ID発行開始処理
            GuidIdHandler.ActivateGenerator();
        }

        /// <summary>
        /// Storage操作用オブジェクトの生成
        /// </summary>
        /// <param name="elementID">要素ID</param>
        internal void Create(ulong elementID)
        {
            // 要素ID保存
            m_elementID = elementID;

            // The factory returns both ladder and Mil storages for the element, but only the Mil
            // storage is kept.
            Tuple<ILadderStorage,IMilStorage> storage = new EntityAdapterFactory().CreateStorages(m_elementID);

            // Open, Insert, Commit and Close all use this storage, so Create must run before any
            // of them.
            m_milStorage = storage.Item2;
        }

        /// <summary>
        /// 格納先DBファイルを開く（Mil）
        /// </summary>
        internal void Open()
        {
            // PJからBodyの取得
            MELENTITY.Framework.IElement element;
            using (MELENTITY.EntityProvider entity = new MELENTITY.EntityProvider())
            {
                // The cast gives null when the found object is not an IElement, so that case
                // throws below too.
                element = entity.FindElement(m_elementID) as MELENTITY.Framework.IElement;
                if (element == null || !(element is ILdBody))
                {
                    // A missing element or one that is not a ladder body stops the process before
                    // any file is opened.
                    throw new ProgramFromOtherException() { Code = ProgramFromOtherException.ErrorCode.StorageOperatorExecption }; 
                }
            }

            // 格納先DBファイルを開く
            m_milStorage.Open((element as ILdBody).GetMilDBFullPath());

            // テーブル作成
            m_milStorage.CreateTable();

            // Mil削除
            m_milStorage.Clear();
        }

        /// <summary>
        /// 格納先DBファイルへ一括で登録する（Mil用）
        /// </summary>
        /// <param name="allMilSequence">リスト化されたMilシーケンスのリスト</param>
        /// <param name="endMilSequence">EndIlのMilシーケンス</param>
        internal void Insert(List<MilSequence> allMilSequence, MilSequence endMilSequence)
        {
            // This list is replaced inside CreateAllPosList through the ref parameter.
            List<double> poslist = new List<double>();
            // Builds one more position than there are sequences, with the extra one held for the
            // end sequence.
            this.CreateAllPosList(allMilSequence.Count, ref poslist);

            // 代入
            Id milId = null;
            for (int i = 0; i < allMilSequence.Count; i++)
            {             
                milId = IdGenerator.Instance.Generate();
                // The i-th sequence takes the i-th position, so the stored order follows the list
                // order.
                m_milStorage.Insert(milId, allMilSequence[i], poslist[i]);
            }

            // EDが入っているシーケンスを格納先DBファイルへ保存（脱出）
            milId = IdGenerator.Instance.Generate();
            // The last position is the largest, so the end sequence always sorts after every other
            // sequence. With no sequences it gets 1000000.
            m_milStorage.Insert(milId, endMilSequence, poslist[poslist.Count - 1]);
        }

        /// <summary>
        /// CreateAllPosListのシーケンスを作成する
        /// </summary>
        internal void CreateAllPosList(int milCount,ref List<double> poslist)
        {
            // Each position splits the gap between the previous position and the maximum evenly.
            // For 3 sequences this gives 250000, 500000 and 750000, with 1000000 left at the end.
            poslist = new List<double>();
            // 初期化
            double maxStepNo = this.MaxPos;
            double minStepNo = 0.0;

            // 式を作成するので、一番の初めにをの範囲格納しておく
            poslist.Add(maxStepNo);

            // 登録したMilの数ループ
            for (int i = 0; i < milCount; i++)
            {
                // リストの最後の値を保持しておく
                int poslistCount  = poslist.Count;

                // ステップNo算出
                double stepNo = minStepNo + (maxStepNo - minStepNo) / (milCount - i + 1);

                // 切り捨てで小数点以下6位で丸める
                int decimalPointCount = 6;
                double cut = Math.Pow(10.0, decimalPointCount);
                // Truncates to 6 decimals, so 1000000/3 becomes 333333.333333.
                stepNo = Math.Floor(stepNo * cut) / cut;

                // 丸めた際に最大値と同じになる時、もしくは丸めた際に最低値より大きくなる場合は別ロジックに。
                double cutLastDigit = 1.0 / cut;
                // When truncation leaves no room below the maximum, or no rise above the previous
                // position, the maximum goes up by 1000 and stays raised for later steps. The last
                // list entry is updated to match before the step is worked out again.
                if ((maxStepNo - stepNo) <= cutLastDigit || (minStepNo - stepNo) >= 0.0)
                {
                    // 最大値をさらに上げる。
                    maxStepNo += this.AddValue;

                    // リストの最後に保持していた値をさらに上げた値に上書き
                    poslist[poslistCount-1] = maxStepNo;

                    // 一つ前に登録した最大値を初期値、最小値の0.0として一つ前の値を取得するように動かす。
                    stepNo = minStepNo + (maxStepNo - minStepNo) / (milCount - i + 1);
                    stepNo = Math.Floor(stepNo * cut) / cut;
                }

                // 値を挿入する前に、最小値（0.0か前の前の値）を退避させる。
                poslist.Insert(poslistCount - 1, stepNo);

                // 前回の値更新
                minStepNo = stepNo;
            }
        }

        /// <summary>
        /// コミット
        /// </summary>
        internal void Commit()
        {
            // Saves the inserted rows after Insert.
            m_milStorage.Commit();
        }

        /// <summary>
        /// クローズ
        /// </summary>
        internal void Close()
        {
            // Closes the database file that Open opened.
            m_milStorage.Close();
        }

        #endregion
    }
}
