/*
 * Maps ladder block cells between model grid positions and display grid positions, with one pair
 * of position dictionaries per block identifier. CreateViewModelDictionary drives the work. It
 * resets the block's dictionaries, then gets one list of (position, position, ViewCell) tuples per
 * display line, either freshly from GetTransList or copied from the m_transDictionary cache. It
 * adjusts those lists and passes them to DrawViewRow and then CreateViewModelInfomation. The
 * caches for conversion lists, automatic wrap cells and overflow cells are shared across calls;
 * ClearTransList empties them, and so does a change in the number of view columns.
 * ConvertToModelPos, ConvertToViewPos and IsAutomaticWrapView only read state that a build leaves
 * behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel
{
  public partial class GridPosConverter
  {
    #region メンバ変数
    /// <summary>
    /// プラットフォームアダプター
    /// </summary>
    protected PlatformAdapter m_platformAdapter;
    /// <summary>
    /// ラダーモデル
    /// </summary>
    private LadderModel m_ladderModel;
    /// <summary>
    /// ボディID
    /// </summary>
    protected ulong m_bodyId;
    /// <summary>
    /// フラットグリッド幾何ビュー情報
    /// </summary>
    internal GridModelCommon.FlatGridGeometry m_flatGridGeometry;
    /// <summary>
    /// グリッドの行列毎の表示幅
    /// </summary>
    private int[] m_viewColsWidth = new int[] { 
            20, 20, 
            100, 100, 100,
            100, 100, 100,
            100, 100, 100,
            100, 100, 100,
            100, 100
        };
    /// <summary>
    /// TextExtent計算機
    /// </summary>
    private ITextExtentCalculator m_textExtentCalculator;
    /// <summary>
    /// ステートメント表示フラグ
    /// </summary>
    private bool m_isStatementVisible;
    /// <summary>
    /// ノート表示フラグ
    /// </summary>
    private bool m_isNoteVisible;

    /// <summary>
    /// Keyed by block identifier, then by grid position, holding one ViewCell per position.
    /// </summary>
    private Dictionary<Id, Dictionary<GridPos, LadderViewCell.ViewCell>> m_monitorValueBackup;

    /// <summary>
    /// Keyed by block identifier, then by grid position, holding one flag per position.
    /// </summary>
    private Dictionary<Id, Dictionary<GridPos, bool>> m_contactCoilMonValueBackup;

    /// <summary>
    /// Factory table keyed by the runtime Type of a ladder cell; each entry turns a LadderCellBase
    /// into a ViewCell.
    /// </summary>
    protected Dictionary<Type, Func<LadderCellBase, ViewCell>> m_CreateViewCellList;

    /// <summary>
    /// 印刷フラグ
    /// </summary>
    private bool m_bIsPrint;

    /// <summary>
    /// 印刷時の終端ブロック識別子
    /// </summary>
    private Id m_idEndBlockIdOfPrint;

    /// <summary>
    /// 表示用ビュー情報
    /// </summary>
    private Dictionary<Id, FlatGrid> m_viewLadderBlockDictionary = new Dictionary<Id, FlatGrid>();

    /// <summary>
    /// 表示座標からモデル座標への変換情報
    /// </summary>
    private Dictionary<Id, Dictionary<GridPos, GridPos>> m_viewToModelDictionary = new Dictionary<Id, Dictionary<GridPos, GridPos>>();

    /// <summary>
    /// モデル座標から表示座標への変換情報
    /// </summary>
    private Dictionary<Id, Dictionary<GridPos, GridPos>> m_modelToViewDictionary = new Dictionary<Id, Dictionary<GridPos, GridPos>>();

    /// <summary>
    /// 自動折り返しのセル
    /// </summary>
    private Dictionary<Id, HashSet<GridPos>> m_AutomaticWrapViewDictionary = new Dictionary<Id, HashSet<GridPos>>();

    /// <summary>
    /// のりしろセル情報
    /// </summary>
    private Dictionary<int, Dictionary<int, List<GridPos>>> m_overFlowCell = new Dictionary<int, Dictionary<int, List<GridPos>>>();

    /// <summary>
    /// のりしろセル情報のキャッシュ
    /// </summary>
    private Dictionary<Id, Dictionary<int, Dictionary<int, List<GridPos>>>> m_overFlowCellCash = new Dictionary<Id, Dictionary<int, Dictionary<int, List<GridPos>>>>();

    /// <summary>
    /// 変換情報のキャッシュ
    /// </summary>
    private Dictionary<Id, Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>>> m_transDictionary = new Dictionary<Id, Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>>>();

    /// <summary>
    /// Keyed by block identifier, then by grid position, each entry holding a pair of positions.
    /// </summary>
    private Dictionary<Id, Dictionary<GridPos, Tuple<GridPos, GridPos>>> m_complementDictionary = new Dictionary<Id, Dictionary<GridPos, Tuple<GridPos, GridPos>>>();

    /// <summary>
    /// Keyed by a (block identifier, integer) pair, each entry holding a list of position pairs.
    /// </summary>
    private Dictionary<Tuple<Id, int>, List<Tuple<GridPos, GridPos>>> m_complementPreDictionary = new Dictionary<Tuple<Id, int>, List<Tuple<GridPos, GridPos>>>();

    /// <summary>
    /// Integer-to-integer row lookup held once for the converter, not per block.
    /// </summary>
    private Dictionary<int, int> m_convertPouInArgGridViewRowtoModelRowDictionary = new Dictionary<int, int>();

    /// <summary>
    /// Integer-to-integer row lookup held once for the converter, not per block.
    /// </summary>
    private Dictionary<int, int> m_convertFunOutArgGridViewRowtoModelRowDictionary = new Dictionary<int, int>();

    #endregion

    #region プロパティ
    /// <summary>
    /// グリッドの行列毎の表示幅
    /// </summary>
    public int[] ViewColsWidth
    {
      get
      {
        return this.m_viewColsWidth;
      }
      set
      {
        // Only a change in column count invalidates the conversion, wrap and overflow caches;
        // replacing the 16 default widths with 16 other widths keeps them.
        if (value.Length != this.m_viewColsWidth.Length)
        {
          ClearTransList();
        }

        this.m_viewColsWidth = value;
        // The geometry is rebuilt on every set, because it is sized by the number of columns.
        this.m_flatGridGeometry = new GridModelCommon.FlatGridGeometry(this.ViewColsWidth.Length);
      }
    }

    /// <summary>
    /// TextExtent計算機
    /// </summary>
    internal ITextExtentCalculator TextExtentCalculator
    {
      get
      {
        return this.m_textExtentCalculator;
      }

      set
      {
        this.m_textExtentCalculator = value;
      }
    }

    /// <summary>
    /// 文字表示幅
    /// </summary>
    /// <param name="statement"></param>
    /// <returns></returns>
    private int GetTextExtent(string statement)
    {
      // Without a calculator every text measures 0 wide instead of failing.
      if (this.m_textExtentCalculator == null)
      {
        return 0;
      }

      return this.m_textExtentCalculator.GetTextExtent(statement);
    }

    /// <summary>
    /// ステートメント表示フラグ
    /// </summary>
    internal bool IsStatementVisible
    {
      get
      {
        return m_isStatementVisible;
      }
      set
      {
        m_isStatementVisible = value;
      }
    }

    /// <summary>
    /// ノート表示フラグ
    /// </summary>
    internal bool IsNoteVisible
    {
      get
      {
        return m_isNoteVisible;
      }
      set
      {
        m_isNoteVisible = value;
      }
    }

    /// <summary>
    /// 置き換えブロック識別子
    /// </summary>
    internal Id m_replaceDummyBlockId { get; set; }
    #endregion

    #region パブリックメソッド

    /// <summary>
    /// 表示用ビュー情報取得
    /// </summary>
    /// <returns>ビュー情報</returns>
    public Dictionary<Id, FlatGrid> GetViewLadderBlockDictionary()
    {
      return this.m_viewLadderBlockDictionary;
    }

    /// <summary>
    /// グリッド表示用のブロック高さを取得
    /// </summary>
    /// <param name="blockId">ブロック識別子</param>
    /// <returns>表示用高さ</returns>
    public int GetLadderBlockRowCount(Id blockId)
    {
      // A block that has not been built yet reports 1 row.
      if (this.m_viewLadderBlockDictionary.ContainsKey(blockId))
      {
        return this.m_viewLadderBlockDictionary[blockId].Dimension.RowSize;
      }
      return 1;
    }

    /// <summary>
    /// キャッシュを全てクリアする
    /// </summary>
    public void ClearTransList()
    {
      // Only the three caches are cleared; the view grids and the position dictionaries stay until
      // each block is rebuilt.
      this.m_transDictionary.Clear();
      this.m_AutomaticWrapViewDictionary.Clear();
      this.m_overFlowCellCash.Clear();
    }
    #endregion

    #region 内部使用メソッド
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="ladderModel"></param>
    internal GridPosConverter(LadderModel ladderModel, ulong bodyId, PlatformAdapter platformAdapter)
    {
      this.m_ladderModel = ladderModel;
      this.m_bodyId = bodyId;
      this.m_platformAdapter = platformAdapter;
      // The geometry is sized from the 16 default widths until ViewColsWidth is replaced.
      this.m_flatGridGeometry = new GridModelCommon.FlatGridGeometry(this.ViewColsWidth.Length);
    }

    /// <summary>
    /// 表示座標に対応するモデル座標の取得
    /// </summary>
    /// <param name="blockId">ブロック識別子</param>
    /// <param name="viewPos">表示座標</param>
    /// <returns>モデル座標</returns>
    internal GridPos ConvertToModelPos(Id blockId, GridPos viewPos)
    {
      // An unknown block, or a position with no mapping, yields a new (-1, -1) GridPos on each
      // miss instead of null.
      GridPos modelPos = null;
      Dictionary<GridPos, GridPos> modelPosDictionary;
      if (this.m_viewToModelDictionary.TryGetValue(blockId, out modelPosDictionary))
      {
        modelPosDictionary.TryGetValue(viewPos, out modelPos);
      }

      if (modelPos != null)
      {
        return modelPos;
      }

      return new GridPos(-1, -1);
    }

    /// <summary>
    /// モデル座標に対応する表示座標の取得
    /// </summary>
    /// <param name="blockId">ブロック識別子</param>
    /// <param name="modelPos">モデル座標</param>
    /// <returns>表示座標</returns>
    internal GridPos ConvertToViewPos(Id blockId, GridPos modelPos)
    {
      // Same lookup as ConvertToModelPos but on the model-to-view dictionary, also returning (-1,
      // -1) on any miss.
      GridPos viewPos = null;
      Dictionary<GridPos, GridPos> viewPosDictionary;
      if (this.m_modelToViewDictionary.TryGetValue(blockId, out viewPosDictionary))
      {
        viewPosDictionary.TryGetValue(modelPos, out viewPos);
      }

      if (viewPos != null)
      {
        return viewPos;
      }

      return new GridPos(-1, -1);
    }

    /// <summary>
    /// 指定座標が自動折り返しのセルであるか
    /// </summary>
    /// <param name="blockId"></param>
    /// <param name="viewPos"></param>
    /// <returns></returns>
    internal bool IsAutomaticWrapView(Id blockId, GridPos viewPos)
    {

      // True only when a build has created a wrap set for the block and that set holds the
      // position; unbuilt blocks return false.
      if (this.m_AutomaticWrapViewDictionary.ContainsKey(blockId) &&
          this.m_AutomaticWrapViewDictionary[blockId].Contains(viewPos))
      {
        return true;
      }

      return false;
    }

    #region  overFlowCell の管理
    /// <summary>
    /// Files an overflow cell under its model row, then its display row, stored with overTransCol
    /// as column and transRow as row. The list is re-sorted after each add, so it stays in
    /// ascending column order, and repeated columns are kept. Example: adding columns 5 then 3 on
    /// the same rows gives [3, 5].
    /// </summary>
    private void AddOverFlowCell(int modelRow, int transRow, int overTransCol)
    {
      if (!m_overFlowCell.ContainsKey(modelRow))
      {
        m_overFlowCell.Add(modelRow, new Dictionary<int, List<GridPos>>());
      }
      if (!m_overFlowCell[modelRow].ContainsKey(transRow))
      {
        m_overFlowCell[modelRow].Add(transRow, new List<GridPos>());
      }
      m_overFlowCell[modelRow][transRow].Add(new GridPos(overTransCol, transRow));
      m_overFlowCell[modelRow][transRow] = m_overFlowCell[modelRow][transRow].OrderBy(p => p.Col).ToList();
    }
    #endregion

    /// <summary>
    /// ラダーブロックに必要なdictionaryを作成する
    /// </summary>
    /// <param name="blockId">ブロック識別子</param>
    public bool CreateViewModelDictionary(Id blockId)
    {
      // A block no longer in the model loses its dictionaries and reports false, meaning no
      // row-count change.
      LadderBlockGrid ladderBlock = this.m_ladderModel.GetLadderBlock(blockId);
      if (ladderBlock == null)
      {
        RemoveViewModelDictionary(blockId);
        return false;
      }

      return CreateViewModelDictionary(ladderBlock);
    }

    /// <summary>
    /// ラダーブロックに必要なdictionaryを作成する
    /// </summary>
    /// <param name="ladderBlock">ラダーブロック</param>
    public bool CreateViewModelDictionary(LadderBlockGrid ladderBlock)
    {
      // ret becomes true only when the rebuilt view grid's row count differs from the count before
      // the call.
      bool ret = false;
      // Defaults to the model block's row size, and is replaced by the earlier view grid's row
      // count when the block was built before; it is read before RemoveViewModelDictionary runs.
      int beforeRowCount = ladderBlock.Dimension.RowSize;
      if (this.m_viewLadderBlockDictionary.ContainsKey(ladderBlock.Id))
      {
        beforeRowCount = this.m_viewLadderBlockDictionary[ladderBlock.Id].Dimension.RowSize;
      }

      RemoveViewModelDictionary(ladderBlock.Id);
      // Dictionary.Add throws on an existing key, so both entries must have been removed for this
      // block by the call above.
      this.m_viewToModelDictionary.Add(ladderBlock.Id, new Dictionary<GridPos, GridPos>());
      this.m_modelToViewDictionary.Add(ladderBlock.Id, new Dictionary<GridPos, GridPos>());

      // A false result stops the build before any shaping, conversion or caching.
      if (AddViewModelDictionary(ladderBlock.Id, ladderBlock) == false)
      {
        return false;
      }

      if (this.ViewColsWidth == null)
      {
        return false;
      }
      // Read once and passed to every GetTransList and MoveToRight call in this build.
      Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DEV_LBL_DISP_TYPE devLblDsp = m_platformAdapter.GetDeviceLabelDspType(this.m_bodyId);

      // transList receives each line after adjustment; dicTransIndex maps each line number to
      // itself, e.g. 2 to 2, for DrawViewRow and CreateViewModelInfomation.
      Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> transList = new Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>>();
      Dictionary<int, int> dicTransIndex = new Dictionary<int, int>();

      ShapeFlatGrid(ladderBlock);

      //プログラムボックスでない場合は、グリッドのカラム幅と、一致している必要があるため補正する。
      if (ladderBlock is PouCompositeGrid)
      {

        PouCompositeGrid transBlock = (PouCompositeGrid)ladderBlock;
        // The span is the view column count minus the pointer geometry column count plus one; with
        // 16 widths and a 2-column pointer geometry it is 15. The geometry is replaced only when
        // the span differs.
        int transBlockColSpn = this.ViewColsWidth.Length - GridModelCommon.PointerGridGeometry.ColSize + 1;
        if (transBlockColSpn != transBlock.Geometry.ColSize)
        {
          PouCompositeGridGeometry geometry = new PouCompositeGridGeometry();
          geometry.ColSize = transBlockColSpn;
          transBlock.Geometry = geometry; 

        }
      }


      // Number of display lines converted below, giving CreatetransList keys 0 to transRowSize -
      // 1.
      int transRowSize = GetBlockRowDimension(ladderBlock);
      // Every GetTransList and MoveToRight call for this block runs between this start and the
      // commit below.
      this.m_platformAdapter.StartDeviceCommentTransaction();
      // Starts empty for each build so no overflow cells of another block carry over; the cache
      // branch below may replace it.
      m_overFlowCell.Clear();
      Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> CreatetransList = new Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>>();

      // 印刷時のみ、ステートメントと終端ブロックは変換情報を作り直す
      if (this.m_bIsPrint)
      {
        // In print mode, statement blocks and the print end block drop their conversion, wrap and
        // overflow caches so the branch below converts them again; the null check on Id guards the
        // Equals call.
        if ((ladderBlock is StatementGrid) || ((ladderBlock.Id != null) && (ladderBlock.Id.Equals(this.m_idEndBlockIdOfPrint))))
        {
          if (m_transDictionary.ContainsKey(ladderBlock.Id))
          {
            this.m_transDictionary.Remove(ladderBlock.Id);
            this.m_AutomaticWrapViewDictionary.Remove(ladderBlock.Id);            
            this.m_overFlowCellCash.Remove(ladderBlock.Id);
          }
        }
      }

      // Cache miss: every display line is converted and stored; a hit copies the cached lines
      // instead.
      if (!m_transDictionary.ContainsKey(ladderBlock.Id))
      {
        // A rebuild starts without the wrap cells and overflow cache of an earlier build.
        this.m_AutomaticWrapViewDictionary.Remove(ladderBlock.Id);
        this.m_overFlowCellCash.Remove(ladderBlock.Id);
        // 表示の行数分ループ
        for (int lineNo = 0; lineNo < transRowSize; lineNo++)
        {
          // Created on the first line only; later lines find the set already present.
          if (!this.m_AutomaticWrapViewDictionary.ContainsKey(ladderBlock.Id))
          {
            this.m_AutomaticWrapViewDictionary.Add(ladderBlock.Id, new HashSet<GridPos>());
          }

          // 現在存在する行の変換情報取得
          List<Tuple<GridPos, GridPos, ViewCell>> lineTransList = this.GetTransList(ladderBlock, lineNo, devLblDsp);
          CreatetransList.Add(lineNo, lineTransList);
        }
        Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>> cntMap = new Dictionary<int, List<Tuple<GridPos, GridPos, ViewCell>>>();
        foreach (KeyValuePair<int, List<Tuple<GridPos, GridPos, ViewCell>>> pair in CreatetransList)
        {
          // Each cached line is a separate List, so adding, removing or replacing entries in
          // CreatetransList later leaves the cache unchanged; the tuples and ViewCell objects are
          // shared by both.
          List<Tuple<GridPos, GridPos, ViewCell>> ListCpy = new List<Tuple<GridPos, GridPos, ViewCell>>(pair.Value);
          cntMap.Add(pair.Key, ListCpy);
        }
        m_transDictionary.Add(ladderBlock.Id, cntMap);

        // キャッシュにoverFlowCell情報を登録する
        if (!m_overFlowCellCash.ContainsKey(ladderBlock.Id))
        {
          // Copies only the outer dictionary; the per-row inner dictionaries and lists are shared
          // with m_overFlowCell.
          Dictionary<int, Dictionary<int, List<GridPos>>> overFlowCellMap = new Dictionary<int, Dictionary<int, List<GridPos>>>(m_overFlowCell);
          m_overFlowCellCash.Add(ladderBlock.Id, overFlowCellMap);
        }
      }
      else
      {

        // Cache hit: each line is copied out for the same reason, so this build's adjustments do
        // not alter the cached lists.
        foreach (KeyValuePair<int, List<Tuple<GridPos, GridPos, ViewCell>>> item in m_transDictionary[ladderBlock.Id])
        {
          List<Tuple<GridPos, GridPos, ViewCell>> ListCpy = new List<Tuple<GridPos, GridPos, ViewCell>>(item.Value);
          CreatetransList.Add(item.Key, ListCpy);
        }

        // キャッシュからoverFlowCell情報を復元する
        if (m_overFlowCellCash.ContainsKey(ladderBlock.Id))
        {
          // Only the outer level is copied here as well; with no cache entry, m_overFlowCell stays
          // empty from the clear above.
          m_overFlowCell = new Dictionary<int, Dictionary<int, List<GridPos>>>(m_overFlowCellCash[ladderBlock.Id]);
        }
      }

      // Runs over all lines before the per-line loop, and may replace CreatetransList itself since
      // it is passed by reference.
      AddjustTransListOverColumn(ref CreatetransList, ladderBlock);

      // Lines are read by keys 0 to Count - 1, the keys both branches above created.
      for (int line = 0; line < CreatetransList.Count; line++)
      {
        List<Tuple<GridPos, GridPos, ViewCell>> transLine = CreatetransList[line];
        // Each line is adjusted for the program box grid first and shifted right afterwards, in
        // that order.
        AddjustTransPouGridLine(ref transLine, ladderBlock, line);

        MoveToRight(ladderBlock, transLine, line, devLblDsp);

        //除外されないだろうが、行管理情報の作成時に、のりしろ行を補正後の座標に変換する必要があるため
        //ここで行のテーブル作成しておく。
        transList.Add(line, transLine);

        dicTransIndex.Add(line, line);
      }

      this.m_platformAdapter.CommitDeviceCommentTransaction();
      // DrawViewRow returns the row-count information that CreateViewModelInfomation takes, so the
      // two run in this order on the same transList and index map.
      GridModelCommon.AddRowCountInfo addRowCountInfo = DrawViewRow(transList, ladderBlock, dicTransIndex);
      CreateViewModelInfomation(transList, ladderBlock, dicTransIndex, addRowCountInfo);

      if (this.m_viewLadderBlockDictionary.ContainsKey(ladderBlock.Id))
      {
        // When the row count changed, the block's conversion cache is dropped so the next build
        // converts every line again, and ret reports the change to the caller.
        if (this.m_viewLadderBlockDictionary[ladderBlock.Id].Dimension.RowSize != beforeRowCount)
        {
          ret = true;
          if (m_transDictionary.ContainsKey(ladderBlock.Id))
          {
            this.m_transDictionary.Remove(ladderBlock.Id);
          }
        }
      }

      return ret;
    }
    #endregion
  }
}
