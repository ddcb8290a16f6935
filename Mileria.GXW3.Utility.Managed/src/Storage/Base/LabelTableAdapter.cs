using System.Collections.Generic;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// 表达ラベル
    /// </summary>
    public class LabelTableAdapter : LabelTable
    {
        /// <summary>
        /// Set only when the constructor finds an element; stays null otherwise, and every member
        /// except Empty then dereferences it, so callers check Empty first.
        /// </summary>
        private ILabelBase LabelBase;

        public Id Id { get; set; }
        public ulong ElementId { get; set; }
        /// <summary>
        /// Reads the name of the label table's parent element, not of the table itself, so it needs
        /// a resolved table just like the other members.
        /// </summary>
        public string Name { get { return LabelBase.Parent.Name; } }

        private Entity.Managed.EntityProvider EntityProvider = new Entity.Managed.EntityProvider();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">クラス式識別ID(ラベル)</param>
        /// <param name="szRootName">プロジェクトの指定</param>
        /// <param name="bConvRoot">エレメントIDをトレーサビリティID経由で変換する場合：TRUE</param>
        public LabelTableAdapter(Id id, string szRootName = "Project", bool bConvRoot = false)
        {
            Id = id;
            // The id must be a PouId: any other Id type makes the as cast yield null and this line
            // throw before anything else runs.
            ElementId = ((id as PouId).ElementId);

            // The root has to be set before the element id is converted or looked up, since both
            // calls go through this provider.
            EntityProvider.SetCurrentRoot(szRootName);
            // With bConvRoot the element id is sent through its traceability id and back, and the
            // resulting id replaces the one taken from the PouId.
            if (bConvRoot)
            {
                var TId = EntityProvider.ToTraceabilityId(ElementId);
                ElementId = EntityProvider.ToElementId(TId);
            }

            // An id that finds no element leaves the adapter empty instead of throwing.
            var element = EntityProvider.FindElement(ElementId);
            if (element == null)
                return;

            // The id may name the label table itself or some other element; in the second case the
            // sibling child named "LOCALLABEL" under the same parent is used. If that child is
            // missing or is not an ILabelBase, the table stays null.
            if (element is ILabelBase)
                LabelBase = element as ILabelBase;
            else 
                LabelBase = element.Parent.FindChild("LOCALLABEL") as ILabelBase;
        }

        ///<summary>
        /// 空かどうか
        ///<para>ラベル:非空判定
        /// ラベルが空かどうかを判定します。
        /// </para>
        /// </summary>
        /// <returns>true または false</returns>
        /// <seealso cref="SetCompiledFlag" />
        public bool Empty()
        {
            // True when the constructor could not resolve a label table; the other members are not
            // usable in that state.
            return LabelBase == null;
        }

        ///<summary>
        /// 空行の行番号を返却する。
        ///<para>ラベル:空行行番号取得
        /// 空行の行番号を返却する。
        /// </para>
        /// </summary>
        /// <returns>行番号</returns>
        /// <seealso cref="AddNewRow" />
        public int GetEmptyRowNo()
        {
            return LabelBase.GetEmptyRowNo();
        }

        ///<summary>
        /// 新規行追加する。
        ///<para>ラベル:新規行追加
        /// 新規行を追加する。
        /// </para>
        /// </summary>
        /// <param name="lRowNo">行番号</param>
        /// <param name="lVarType">VARTYPE_GROUP型</param>
        /// <seealso cref="GetEmptyRowNo" />
        public void AddNewRow(int lRowNo, int lVarType)
        {
            LabelBase.AddNewRow(lRowNo, lVarType);
        }
        
        /// <summary>
        /// ラベル情報(名称、型、コメントなど）を直接追加します。
        /// </summary>
        /// <param name="lVarType">変数クラス</param>
        /// <param name="eClassTypeID">クラス型ID</param>
        /// <param name="lDataTypeID">データ型ID</param>
        /// <param name="szLabelName">ラベル名称</param>
        /// <param name="szComment">コメント文字列</param>
        /// <param name="szDefaultValue">デフォルト値の文字列</param>
        public int AddNewRow(VARTYPE_GROUP lVarType,
            ClassTypeID eClassTypeID,
            int lDataTypeID,
            string szLabelName,
            string szComment,
            string szDefaultValue)
        {
            return LabelBase.AddNewRow(lVarType, eClassTypeID, lDataTypeID, szLabelName, szComment, szDefaultValue);
        }
        
        ///<summary>
        /// 行追加する。
        ///<para>ラベル:行追加
        /// 行を追加する。
        /// </para>
        /// </summary>
        /// <param name="lRowNo">行番号</param>
        /// <param name="lVarType">VARTYPE_GROUP型</param>
        /// <param name="bLabelUpdate">表達ラベル更新しない場合:FALSE、更新する場合：TRUE</param>
        /// <seealso cref="GetEmptyRowNo" />
        public void AddNewRow(int lRowNo, int lVarType , bool bLabelUpdate)
        {
            LabelBase.AddNewRow(lRowNo, lVarType, bLabelUpdate);
        }

        ///<summary>
        /// 最終行の空き行番号を返却する()
        ///<para>ラベル:空行行番号取得
        /// 最終行の空き行番号を返却する()
        /// </para>
        /// </summary>
        /// <returns>行番号</returns>
        /// <seealso cref="AddNewRow" />
        public int GetLastEmptyRowNo()
        {
            return LabelBase.GetLastEmptyRowNo();
        }
        
        /// <summary>
        /// 最終行以降の空き行に情報(名称、型、コメントなど）を直接追加します。
        /// </summary>
        /// <param name="lVarType">変数クラス</param>
        /// <param name="eClassTypeID">クラス型ID</param>
        /// <param name="lDataTypeID">データ型ID</param>
        /// <param name="szLabelName">ラベル名称</param>
        /// <param name="szComment">コメント文字列</param>
        /// <param name="szDefaultValue">デフォルト値の文字列</param>
        public int AddNewRowToLast(VARTYPE_GROUP lVarType,
            ClassTypeID eClassTypeID,
            int lDataTypeID,
            string szLabelName,
            string szComment,
            string szDefaultValue)
        {
            return LabelBase.AddNewRowToLast(lVarType, eClassTypeID, lDataTypeID, szLabelName, szComment, szDefaultValue);
        }

        ///<summary>
        /// 関連データ更新する。
        ///<para>ラベル:関連データ更新
        /// 関連データを更新する。
        /// </para>
        /// </summary>
        /// <param name="reldata">IRelationData型のリスト</param>
        /// <seealso cref="GetEmptyRowNo" />
        public void UpdateRelationData(List<IRelationData> reldata)
        {
            LabelBase.UpdateRelationData(reldata);
        }


        ///<summary>
        /// ロウIDを取得
        ///<para>ラベル:ロウID取得
        /// 行番号からロウIDを返却する。
        /// </para>
        /// </summary>
        /// <param name="RowNo">行番号</param>
        /// <returns>ロウID</returns>
        /// <seealso cref="GetRowData" />
        public int GetRowID(int RowNo)
        {
            return LabelBase.GetRowID(RowNo);
        }

        ///<summary>
        /// データセットからロウデータ只を受け取る
        ///<para>ラベル:ロウデータ取得
        /// 指定したロウIDのロウデータを取得する。
        /// </para>
        /// </summary>
        /// <param name="llstRowID">ロウIDのリスト</param>
        /// <param name="lplstRowData">IRowData型のリスト</param>
        /// <seealso cref="GetRowData" />
        public void GetRowData(List<int> llstRowID, List<IRowData> lplstRowData)
        {
            LabelBase.GetRowData(llstRowID, lplstRowData);
        }

        /// <summary>
        /// 指定した条件のRowDataを返します
        /// </summary>
        /// <param name="lplstRowData">指定した条件のRowDataのリスト</param>
        public void GetRowData(List<IRowData> lplstRowData)
        {
            LabelBase.GetRowData(lplstRowData);
        }

        ///<summary>
        /// 全ロウデータを取得する。
        ///<para>ラベル:全ロウデータ取得
        /// 全ロウデータを取得する。
        /// </para>
        /// </summary>
        /// <param name="lplstRowData">IRowData型のリスト</param>
        /// <seealso cref="GetRowData" />
        public void GetRowDataAll(List<IRowData> lplstRowData)
        {
            LabelBase.GetRowDataAll(lplstRowData);
        }

        /// <summary>
        /// Fills the caller's list with the rows whose label name matches labelName.
        /// </summary>
        public void GetRowDataByName(string labelName, List<IRowData> lplstRowData)
        {
            LabelBase.GetRowDataByLabelName(labelName, lplstRowData);
        }

        ///<summary>
        /// EN/ENO使用有無取得メソッド
        ///<para>親のFB/FUNがEN/ENOを使用するかを取得</para>
        /// </summary>
        /// <returns>使用する場合：true</returns>
        public bool GetUseENENOInfo()
        {
            // Only function block and function parents carry the EN/ENO setting; any other parent
            // reports false.
            if (LabelBase.Parent is IFbPou)
            {
                return (LabelBase.Parent as IFbPou).UseENENO;
            }
            else if (LabelBase.Parent is IFunPou)
            {
                return (LabelBase.Parent as IFunPou).UseENENO;
            }
            return false;
        }

        /// <summary>
        /// 全行を返します
        /// </summary>
        /// <param name="rows">全行</param>
        public void GetAllRows(ref List<IRowData> rows)
        {
            LabelBase.GetAllRows(ref rows);
        }

        /// <summary>
        /// ロウデータ取得
        /// </summary>
        /// <param name="rowid">行ＩＤ</param>
        /// <returns>ロウデータ</returns>
        public IRowData GetRow(int rowid)
        {
            return LabelBase.GetRow(rowid);
        }

        /// <summary>
        /// コラムデータ更新
        /// </summary>
        /// <param name="lplstColumnData">コラムデータリスト</param>
        public void UpdateColumnData(List<IColumnData> lplstColumnData)
        {
            LabelBase.UpdateColumnData(lplstColumnData);
        }

        /// <summary>
        /// 配列情報更新
        /// </summary>
        /// <param name="lRowID">行ＩＤ</param>
        /// <param name="lArrayNo">配列番号</param>
        /// <param name="lArrayStartNo">配列開始番号</param>
        /// <param name="lArrayCount">配列要素数</param>
        public void UpdateArrayData(int lRowID, long lArrayNo, long lArrayStartNo, long lArrayCount)
        {
            LabelBase.UpdateArrayData(lRowID, lArrayNo, lArrayStartNo, lArrayCount);
        }

        /// <summary>
        /// 配列情報削除
        /// </summary>
        /// <param name="lRowID">行ＩＤ</param>
        public void DeleteArrayInfoData(int lRowID)
        {
            LabelBase.DeleteArrayInfoData(lRowID);
        }

        /// <summary>
        /// ロウデータ作成
        /// </summary>
        /// <returns>ロウデータインターフェース</returns>
        public IRowData CreateRowData()
        {
            return LabelBase.CreateRowData();
        }

        /// <summary>
        /// Assumes the label table also implements ICompilableData; if it does not, the cast yields
        /// null and the assignment throws.
        /// </summary>
        public void SetCompiledFlag(bool bCompiled)
        {
            (LabelBase as ICompilableData).CompiledFlag = bCompiled;
        }

        /// <summary>
        /// Lets label table events fire as soon as changes happen.
        /// </summary>
        public void EventAutoFire()
        {
            LabelBase.EventAutoFire();
        }

        /// <summary>
        /// Holds label table events back instead of firing them at once; HoldingEventFire releases
        /// the held ones.
        /// </summary>
        public void EventHold()
        {
            LabelBase.EventHold();
        }

        /// <summary>
        /// Fires the events held back since EventHold.
        /// </summary>
        public void HoldingEventFire()
        {
            LabelBase.HoldingEventFire();
        }

        /// <summary>
        /// Opens an undo history entry for this table with the given operation type and outline
        /// text; pair it with EndHistory.
        /// </summary>
        public void StartHistory(int lOperationType, string szOutline)
        {
            LabelBase.StartHistory(lOperationType, szOutline);
        }

        /// <summary>
        /// Closes the history entry opened by StartHistory; lRow and lCol default to 1 when not
        /// given.
        /// </summary>
        public void EndHistory(int lRow = 1, int lCol = 1)
        {
            LabelBase.EndHistory(lRow, lCol);
        }

        /// <summary>
        /// Discards the table's undo history.
        /// </summary>
        public void ClearHistory()
        {
            LabelBase.ClearHistory();
        }

        /// <summary>
        /// 行を削除します
        /// </summary>
        /// <param name="iRowId">削除する行ＩＤ</param>
        public void DeleteRow(int iRowId)
        {
            // Wraps the single id in a one-element list, because the table deletes rows by list.
            LabelBase.DeleteRow(new List<int>() { iRowId });
        }

        /// <summary>
        /// Drops what the table has cached, so the next reads come from the label element again.
        /// </summary>
        public void Reset()
        {
            if (LabelBase != null)
            {
                LabelBase.UpdateRowDataCache();
            }
        }
    }
}
