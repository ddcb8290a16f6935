/*
 * Answers ladder-editor queries for the PLC platform: whether FB and struct names exist, lists of
 * FB definitions merged with built-in instructions, global label names, cached POU images,
 * instruction IDs, and built-in library IDs. Names and definitions come from the element tree
 * under RootName, the function-block database and the hardware-info service. Step numbers are
 * looked up through m_sourcePositionInfo when m_bIsM2GProject is set and that object exists, and
 * through m_stepInfo otherwise; each step method first gives up when m_stepInfo is null, and the
 * source-position path records the POU id in m_sourcePositionPouId. Other members open or tile
 * editor windows for POU cell operations, turn a step number into a jump request string, and save
 * and restore IST block parent positions.
 */
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
  using Mileria.GXW3.Controller.Project.Managed.DataOperation;
  using Mileria.GXW3.Domain.Managed.Grid;
  using Mileria.GXW3.Domain.Managed.Lang;
  using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
  using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
  using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
  using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
  using Mileria.GXW3.Entity.Managed.Framework;
  using Mileria.GXW3.HardwareInfo.Managed;
  using Mileria.GXW3.ServiceBus.Managed;
  using Mileria.GXW3.Standard.Managed;
  using Mileria.GXW3.Standard.Managed.Globalization;
  using Mileria.GXW3.Utility.Managed.Translator.Lang;
  using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
  using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
  using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache.PouDefineImage;
  using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
  using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

  #region CLASS
  /// <summary>
  /// PLCプラットフォームのファサード代理クラス
  /// </summary>
  public partial class PlatformAdapter : IDisposable
  {
    /// <summary>
    /// FB定義名チェック。
    /// 指定されたFB定義名が存在するかどうかを返します。
    /// </summary>
    /// <param name="searchFbName">FB定義名</param>
    /// <returns>
    /// true:指定されたFB定義名が存在する
    /// false:指定されたFB定義名が存在しない
    ///</returns>
    public bool IsFBNameExists(string searchFbName)
    {
      List<string> tempFBNamelist = new List<string>();
      // The list is replaced by the database's definition names, so the empty list created above
      // is never read.
      GetFBDefineNameList(out tempFBNamelist);

      bool blnReture = false;
      foreach (string tempFBName in tempFBNamelist)
      {
        // Both sides are upper-cased with the current culture, so the match ignores case: "fb_a"
        // matches a stored "FB_A". When the list is empty the loop never runs and the result is
        // false, even for a null name.
        if (searchFbName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(tempFBName.ToUpper(GXW3CultureInfo.CurrentCulture)))
        {
          blnReture = true;
          break;
        }
      }
      return blnReture;
    }

    /// <summary>
    /// 全てのFB定義名リスト
    /// </summary>
    /// <param name="fBNameList">モデル付属のFB定義名リスト</param>
    internal void GetFBDefineNameList(out List<string> fBNameList)
    {
      // Project FB definition names come from FunctionBlockDatabase; IsFBNameExists scans them one
      // by one.
      fBNameList = this.FunctionBlockDatabase.GetDefNameList();
    }

    /// <summary>
    /// 構造体定義名チェック。
    /// 指定された構造体定義名が存在するかどうかを返します。
    /// </summary>
    /// <param name="searchStructName">構造体定義名</param>
    /// <returns>
    /// true:指定された構造体定義名が存在する
    /// false:指定された構造体定義名が存在しない
    ///</returns>
    public bool IsStructNameExists(string searchStructName)
    {
      List<string> tempStructNamelist = new List<string>();
      GetStructDefineNameList(out tempStructNamelist);

      bool blnReture = false;
      foreach (string tempStructName in tempStructNamelist)
      {
        if (searchStructName.ToUpper(GXW3CultureInfo.CurrentCulture).Equals(tempStructName.ToUpper(GXW3CultureInfo.CurrentCulture)))
        {
          blnReture = true;
          break;
        }
      }
      return blnReture;
    }

    /// <summary>
    /// 全ての構造体定義名リスト
    /// </summary>
    /// <param name="structNameList">モデル付属の構造体定義名リスト</param>
    internal void GetStructDefineNameList(out List<string> structNameList)
    {
      // Struct definition names also come from FunctionBlockDatabase, through GetStructDefNameList
      // rather than GetDefNameList.
      structNameList = this.FunctionBlockDatabase.GetStructDefNameList();
    }

    /// <summary>
    /// ビルトインライブラリ操作
    /// </summary>
    /// <param name="dataName">データ名</param>
    /// <param name="pouKind">データの種類</param>
    internal void MakeBuildinLibOperation(string dataName, int pouKind)
    {
      // A new ServiceProvider is built on each call and the services are resolved from it by
      // interface type.
      ServiceProvider service = new ServiceProvider();

      IHWInfoProvider ihwInfo;
      service.ProvideService<IHWInfoProvider>(out ihwInfo);

      List<stBuildinInstructionData> buildinInstructionDataList;
      ihwInfo.GetBuildinInstructionData(out buildinInstructionDataList);
      // A built-in counts as found only when both its POU kind equals pouKind and its name equals
      // dataName exactly, so this match is case-sensitive.
      bool isFindData = 0 < buildinInstructionDataList.
        Where(instructionInfo => ((instructionInfo.iPouKind.Equals(pouKind)) &&
                                  (instructionInfo.szInstructionName.Equals(dataName)))).Count();

      // Creation is requested only for a name that exists as a built-in of the given kind;
      // otherwise the method does nothing.
      if (isFindData)
      {
        IBuildinLibInstructionController ObjBuildinLibGet;
        service.ProvideService<IBuildinLibInstructionController>(out ObjBuildinLibGet);

        ulong tempPouId = 0;
        // The name sent for creation is upper-cased with the current culture, although the match
        // above used it exactly as given.
        ObjBuildinLibGet.CreateBuildinInstructionDataByName(99, dataName.ToUpper(GXW3CultureInfo.CurrentCulture), ref tempPouId);
      }
    }

    /// <summary>
    /// Builds one PouDefineData per FB POU under the root, with its title and the label names of
    /// its inputs and outputs, then appends built-in FB instructions whose names no project FB
    /// uses.
    /// </summary>
    internal void GetFBDefineList(out List<PouDefineData> fBDefineList)
    {
      fBDefineList = new List<PouDefineData>();
      IElement[] elements = this.GetElementByRoot(this.RootName, Types.FbPou);
      List<string> instructionnames = new List<string>();

      foreach (IElement element in elements)
      {
        // The FB definition is looked up by the element's name, and the element is read as IFbPou
        // for its title.
        FunctionBlockDef funcdef = this.GetFunctionBlockDef(element.Name);
        // ConvertStringList keeps only the label names of the definition's inputs and outputs, in
        // their order.
        PouDefineData pouDefineData = new PouDefineData(element.Id, element.Name, (element as IFbPou).Title, this.ConvertStringList(funcdef.Ins), this.ConvertStringList(funcdef.Outs));

        fBDefineList.Add(pouDefineData);
        // These names let AddBuildinPouDefineList skip built-ins with the same name; List.Contains
        // compares strings exactly, so the skip is case-sensitive.
        instructionnames.Add(element.Name);
      }

      AddBuildinPouDefineList(fBDefineList, instructionnames, PouType_Fb);
    }

    /// <summary>
    /// Appends the built-in instructions of the POU kind (PouType_Fb, PouType_Fun) that no project POU
    /// in instructionnames shares a name with, with their EN/ENO and argument data kinds.
    /// </summary>
    private void AddBuildinPouDefineList(List<PouDefineData> defineList, List<string> instructionnames, int pouKind)
    {
      ServiceProvider service = new ServiceProvider();

      IHWInfoProvider ihwInfo;
      service.ProvideService<IHWInfoProvider>(out ihwInfo);
      List<DbIdTable> cpuList = new List<DbIdTable>();
      // Argument lookups below use the first CPU ID only, so at least one CPU entry must come back
      // once any instruction qualifies.
      ihwInfo.GetCpuID(out cpuList);

      List<stBuildinInstructionData> instructiondatalist;
      ihwInfo.GetBuildinInstructionData(out instructiondatalist);
      foreach (stBuildinInstructionData instructiondata in instructiondatalist)
      {
        // Only instructions with bit 0 of the program-enable flag set and the given POU kind are listed.
        if ((1 == (instructiondata.iProgramEnableFlg & 1))
          && (pouKind == instructiondata.iPouKind))
        {
          List<DbInstructionArgList> argList = new List<DbInstructionArgList>();
          // An instruction is listed only when its argument lookup returns 0; any other return
          // drops it silently.
          if (0L == ihwInfo.GetInstructionArgList(cpuList[0].iID, instructiondata.iInstructionID, true, out argList))
          {
            List<string> argIns = new List<string>();
            List<string> argOuts = new List<string>();
            // Names ending in "_E" get EN as their first input and ENO as their first output,
            // ahead of the argument data kinds.
            if (instructiondata.szInstructionName.EndsWith("_E"))
            {
              argIns.Add("EN");
              argOuts.Add("ENO");
            }
            foreach (DbInstructionArgList arg in argList)
            {
              // Arguments whose class is neither VAR_INPUT nor VAR_OUTPUT are left out. For
              // built-ins the lists hold data kinds, whereas project POUs hold label names.
              if (VAR_INPUT == arg.szClassName)
              {
                argIns.Add(arg.szDataKind);
              }
              if (VAR_OUTPUT == arg.szClassName)
              {
                argOuts.Add(arg.szDataKind);
              }
            }
            // A project POU with the same name takes precedence, so a built-in instruction is added
            // only when no project POU shares its name. Built-ins always follow the project POUs in
            // the list.
            if (!instructionnames.Contains(instructiondata.szInstructionName))
            {
              // A built-in entry uses its instruction ID cast to ulong as its id and an empty
              // title.
              PouDefineData pouDefineData = new PouDefineData((ulong)instructiondata.iInstructionID, instructiondata.szInstructionName, "", argIns, argOuts);
              defineList.Add(pouDefineData);
            }
          }
        }
      }
    }

    /// <summary>
    /// Returns the names of all global label elements under the root, in the order GetElementByRoot
    /// yields them.
    /// </summary>
    internal string[] GetDataNameListByGlobalLabel()
    {
      IElement[] grobalElements = GetElementByRoot(RootName, Types.GlobalLabel);

      List<string> element = new List<string>();
      foreach (IElement grobalElement in grobalElements)
      {
        element.Add(grobalElement.Name);
      }

      return element.ToArray();
    }

    /// <summary>
    /// Same walk as GetDataNameListByGlobalLabel, pairing each global label's Type with its Name.
    /// </summary>
    internal Tuple<uint, string>[] GetDataNameListByGlobalLabelAndType()
    {
      IElement[] grobalElements = GetElementByRoot(RootName, Types.GlobalLabel);

      List<Tuple<uint,string>> element = new List<Tuple<uint, string>>();
      foreach (IElement grobalElement in grobalElements)
      {
        element.Add(Tuple.Create(grobalElement.Type, grobalElement.Name));
      }

      return element.ToArray<Tuple<uint, string>>();
    }

    /// <summary>
    /// FB画像取得
    /// </summary>
    /// <returns>FB画像データ</returns>
    internal PouDefineImageData[] GetFBImageData()
    {
      // Cached FB images come from the singleton store; only the dictionary values are returned,
      // sorted by name with the default string comparer, and OrderBy keeps equal names in source
      // order.
      return Singleton<FBDefineImageDataBase>.Instance.GetPouImageData()
                                              .OrderBy(fbImageData => fbImageData.Value.Name)
                                              .Select(fbImageData => fbImageData.Value)
                                              .ToArray();
    }

    /// <summary>
    /// Function画像取得
    /// </summary>
    /// <returns>Function画像データ</returns>
    internal PouDefineImageData[] GetFunImageData()
    {
      // Same as GetFBImageData but reads the function image store.
      return Singleton<FunDefineImageDataBase>.Instance.GetPouImageData()
                                              .OrderBy(funImageData => funImageData.Value.Name)
                                              .Select(funImageData => funImageData.Value)
                                              .ToArray();
    }

    /// <summary>
    /// リスト変換 
    /// </summary>
    /// <param name="list">変数リスト</param>
    /// <returns>名称リスト</returns>
    private List<string> ConvertStringList(object list)
    {
      // Any argument that is not a List<Variable> gives an empty list, and non-Label items are
      // skipped.
      List<string> stringList = new List<string>();
      if (list is List<Variable>)
      {
        foreach (Variable item in list as List<Variable>)
        {
          if (item is Label)
          {
            // Each Label is cast to DefinedLabel and its name is read from GetLabelInfo by id, so
            // a Label of another kind throws InvalidCastException.
            stringList.Add(GetLabelInfo(((DefinedLabel)(item as Label)).Id).Name);
          }
        }
      }
      return stringList;
    }

    #region エレメントイベント

    /// <summary>
    /// POUセルコントロールの操作に伴うエディタ表示処理
    /// </summary>
    internal void ShowEditorByPouCellOperation(PouCellOperatingState operatingState, ulong pouId)
    {
      IRoot root = m_provider.FindRoot(SystemInfo);
      Mileria.GXW3.Entity.Managed.Base.SystemInfo.IWindowControl winContlrol = null;
      // The window control is the first WindowControl descendant of the SystemInfo root; only the
      // split cases use it.
      winContlrol = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl) as Mileria.GXW3.Entity.Managed.Base.SystemInfo.IWindowControl;

      // Program and label cases open one window for the target element; "Own" cases start from
      // this editor's m_elementID; split cases tile this editor beside the target; SFC zoom-back
      // calls ZoomBack. Unlisted states open nothing.
      switch (operatingState)
      {
        case PouCellOperatingState.ProgramEditorDisplay:
          // The program id derived from the POU id is read as a PouId so its ElementId can be
          // passed to ShowWindow.
          ShowWindow(new ulong[] { ((PouIdToProgramId(new PouId(pouId))) as PouId).ElementId });
          break;
        case PouCellOperatingState.LabelEditorDisplay:
          ShowWindow(new ulong[] { ((PouIdToHeaderId(new PouId(pouId))) as PouId).ElementId });
          break;
        case PouCellOperatingState.OwnLabelEditorDisplay:
          // The chain maps this editor's program id to its POU and then to that POU's header,
          // opening the label editor of the POU this editor belongs to.
          ShowWindow(new ulong[] { ((PouIdToHeaderId(ProgramIdToPouId(new PouId(m_elementID)))) as PouId).ElementId });
          break;
        case PouCellOperatingState.SplitProgramEditorDisplay:
          // Tiling runs only when the SystemInfo root was found.
          if (null != root)
          {
            // This editor's tree-view id comes first and the target's second; both project ids are
            // translated to tree-view ids before ShowTiled.
            winContlrol.ShowTiled(this.TranslateProjectToTreeViewId(m_elementID), TranslateProjectToTreeViewId(((PouIdToProgramId(new PouId(pouId))) as PouId).ElementId), false);
          }
          break;
        case PouCellOperatingState.SplitLabelEditorDisplay:
          if (null != root)
          {
            winContlrol.ShowTiled(this.TranslateProjectToTreeViewId(m_elementID), TranslateProjectToTreeViewId(((PouIdToHeaderId(new PouId(pouId))) as PouId).ElementId), false);
          }
          break;
        case PouCellOperatingState.OwnSplitLabelEditorDisplay:
          if (null != root)
          {
            winContlrol.ShowTiled(this.TranslateProjectToTreeViewId(m_elementID), TranslateProjectToTreeViewId(((PouIdToHeaderId(ProgramIdToPouId(new PouId(m_elementID)))) as PouId).ElementId), false);
          }
          break;
        case PouCellOperatingState.SFCZoomBackDisplay:
          this.ZoomBack();
          break;
      }

      TranslateProjectToTreeViewId(pouId);
    }

    /// <summary>
    /// ラダー変換
    /// </summary>
    /// <param name="bodyId">変換するボディID</param>
    /// <returns>翻訳ができたか</returns>
    internal bool Translate(ulong bodyId)
    {
      ServiceProvider service = new ServiceProvider();
      ILadderFrontEnd iLdFrontEnd = null;
      service.ProvideService<ILadderFrontEnd>(out iLdFrontEnd);

      return true;
    }

    /// <summary>
    /// ステップ番号取得
    /// </summary>
    /// <param name="pouId">POU ファイルID</param>
    /// <param name="blockId">ブロックID</param>
    /// <returns>ステップ番号</returns>
    internal virtual int GetStepNo(ulong pouId, Id blockId)
    {
      // -1 is the result when no step number can be found.
      int iStepNo = -1;

      if (null == m_stepInfo)
      {
        return iStepNo;
      }

      ulong ulBodyId = this.GetBodyElementByPouId(pouId).Id;
      // The source-position path applies only when the project flag is set and
      // m_sourcePositionInfo exists; otherwise m_stepInfo answers.
      if (m_bIsM2GProject && (null != m_sourcePositionInfo))
      {
        uint uiStepNo = 0;
        // On a true return the offset is the step; on false the result is 0 if the out value is 0
        // and stays -1 otherwise.
        if (m_sourcePositionInfo.GetBlockMilOffset(pouId, ulBodyId, (GuidId)blockId, out uiStepNo))
        {
          iStepNo = (int)uiStepNo;
        }
        else if (0 == uiStepNo)
        {
          iStepNo = 0;
        }
        // Each use of the source-position path records which POU it was asked about.
        m_sourcePositionPouId = pouId;
      }
      else
      {
        // The step is written through ref; if the call leaves it unchanged the result stays -1.
        m_stepInfo.GetBlockStepSize(pouId, ulBodyId, (Mileria.GXW3.Domain.Managed.Lang.GuidId)blockId, ref iStepNo);
      }
      return iStepNo;
    }

    /// <summary>
    /// MIFCステップ番号取得
    /// </summary>
    /// <param name="pouId">POU ファイルID</param>
    /// <param name="blockId">ブロックID</param>
    /// <param name="grid">グリッド</param>
    /// <param name="pos">位置</param>
    /// <returns>ステップ番号</returns>
    internal int GetMilStepNo(ulong pouId, Id blockId, LadderBlockGrid grid, GridPos pos)
    {
      return GetMilStepNo(pouId, blockId, grid, pos, false);
    }

    /// <summary>
    /// MIFCステップ番号取得
    /// </summary>
    /// <param name="pouId">POU ファイルID</param>
    /// <param name="blockId">ブロックID</param>
    /// <param name="grid">グリッド</param>
    /// <param name="pos">位置</param>
    /// <returns>ステップ番号</returns>
    internal int GetMilStepNo(ulong pouId, Id blockId, LadderBlockGrid grid, GridPos pos, bool EntityNoChange)
    {
      // Created before the try so the finally block can restore every saved cell size even when an
      // exception or early return occurs.
      Dictionary<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell, GridDim> istDims = new Dictionary<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell, GridDim>();
      try
      {
        int iStepNo = -1;

        if (null == m_stepInfo)
        {
          return iStepNo;
        }

        ulong ulBodyId = this.GetBodyElementByPouId(pouId).Id;

        // Only a CircuitBlockGrid has its IstCells resized; other grid types pass through
        // unchanged.
        if (grid is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
        {
          foreach (var cell in (grid as Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid).FlatGrid.Cells.Values)
          {
            if (cell is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)
            {
              // IstCell sizes are forced to 1x1 before the step lookup and put back after it (in
              // finally). Each IstCell's original size is kept in istDims, so every IstCell gets its
              // own size back.
              istDims[(Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell)cell] = new GridDim(cell.Dimension.ColSize, cell.Dimension.RowSize);
              cell.Dimension = new GridDim(1, 1);
            }
          }
        }

        // The block is read again from the body and translated into a fresh grid; the step lookup
        // uses this grid, while the passed grid only supplies IstCell sizes and the column shift.
        LadderBlock blk = this.GetLdBodyElement(ulBodyId).GetLadderBlock(blockId);
        LadderBlockGrid newgrid = new ScriptToGridTranslator(
                                                                        this.LabelDatabase,
                                                                        this.FunctionBlockDatabase,
                                                                        this.FunctionDatabase,
                                                                        new EntityTranslatorContext()).Translate(blockId, blk.Data, this.RootName);
        if (grid is Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)
        {
          Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid cbGrid = (Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block.CircuitBlockGrid)grid;
          // When the cell left of pos has a source-to-destination difference, pos moves left by
          // it: pos (5,2) with a difference of 2 stored at (4,2) becomes (3,2).
          if (cbGrid.FlatGrid.DiffForSrcDst.ContainsKey(new GridPos(pos.Col - 1, pos.Row)))
          {
            pos = new GridPos(pos.Col - cbGrid.FlatGrid.DiffForSrcDst[new GridPos(pos.Col - 1, pos.Row)],
                               pos.Row);
          }
        }

        if (m_bIsM2GProject && (null != m_sourcePositionInfo))
        {
          uint uiStepNo = 0;
          // Unlike GetStepNo, the return of GetMilOffset is not checked; the out value is taken as
          // the step, so this path yields 0 or more rather than -1.
          m_sourcePositionInfo.GetMilOffset(pouId, ulBodyId, (GuidId)blockId, newgrid, new LadderGridLocation(pos), out uiStepNo);
          iStepNo = (int)uiStepNo;
          m_sourcePositionPouId = pouId;
        }
        else
        {
          // EntityNoChange is passed through unchanged to the step lookup.
          m_stepInfo.GetMilStepSizeEntityNoChange(pouId, ulBodyId, (GuidId)blockId, newgrid, new LadderGridLocation(pos), ref iStepNo, EntityNoChange);
        }

        return iStepNo;
      }
      catch
      {
        // Any exception during translation or lookup gives -1; the finally block still restores
        // the IstCell sizes.
        return -1;
      }
      finally
      {
        // Puts back each IstCell size saved before the lookup.
        foreach (KeyValuePair<Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell.IstCell, GridDim> savedIst in istDims)
        {
          savedIst.Key.Dimension = new GridDim(savedIst.Value.ColSize, savedIst.Value.RowSize);
        }
      }
    }

    /// <summary>
    /// 開始ステップ番号取得
    /// </summary>
    /// <param name="pouId">POU ファイルID</param>
    /// <param name="blockId">ブロックID</param>
    /// <returns>開始ステップ番号</returns>
    internal int GetStartBlockStepSize(ulong pouId, Id blockId)
    {
      // Any exception gives -1, the same value as a missing m_stepInfo.
      try
      {
        int iStepNo = -1;

        if (null == m_stepInfo)
        {
          return iStepNo;
        }

        ulong ulBodyId = this.GetBodyElementByPouId(pouId).Id;
        if (m_bIsM2GProject && (null != m_sourcePositionInfo))
        {
          uint uiStepNo = 0;
          // The same offset call as GetStepNo, but its bool return is ignored and the out value is
          // used as is.
          m_sourcePositionInfo.GetBlockMilOffset(pouId, ulBodyId, (GuidId)blockId, out uiStepNo);
          iStepNo = (int)uiStepNo;
          m_sourcePositionPouId = pouId;
        }
        else
        {
          // The start step of the block is written through ref; an unchanged value leaves -1.
          m_stepInfo.GetStartBlockStepSize(pouId, ulBodyId, (Mileria.GXW3.Domain.Managed.Lang.GuidId)blockId, ref iStepNo);
        }
        return iStepNo;
      }
      catch
      {
        return -1;
      }
    }

    /// <summary>
    /// 現在のIST親要素の保持
    /// </summary>
    /// <param name="bodyId">ボディID</param>
    /// <returns>IST親要素</returns>
    internal Dictionary<ulong, string> GetIstParentPos(ulong bodyId)
    {
      // Maps each IST block child of the body to its ParentPosition string; RestoreIstParentPos
      // can write this snapshot back.
      Dictionary<ulong, string> dicRet = new Dictionary<ulong, string>();
      foreach (IElement item in this.GetBodyElement(bodyId).FindChildren(Types.IstBlock))
      {
        if (item is IIstBlock)
        {
          dicRet[item.Id] = (item as IIstBlock).ParentPosition;
        }
      }
      return dicRet;
    }

    /// <summary>
    /// IST親要素の復元
    /// </summary>
    /// <param name="istParentPos">エレメントIDとIST親要素</param>
    internal void RestoreIstParentPos(Dictionary<ulong, string> istParentPos)
    {
      foreach (KeyValuePair<ulong, string> istPos in istParentPos)
      {
        // An id that FindElement cannot resolve gives null, which fails the IIstBlock test, so
        // that entry is skipped.
        IElement element = m_provider.FindElement(istPos.Key);
        if (element is IIstBlock)
        {
          (element as IIstBlock).ParentPosition = istPos.Value;
        }
      }
    }

    /// <summary>
    /// POU終了ステップ番号取得
    /// </summary>
    /// <param name="pouId">POU ファイルID</param>
    /// <returns>POU終了ステップ番号</returns>
    internal int GetPOUStepNo(ulong pouId)
    {
      try
      {
        int iStepNo = -1;

        if (null == m_stepInfo)
        {
          return iStepNo;
        }

        // The size is read for body m_elementID, this editor's element, not for a body derived
        // from pouId.
        if (m_bIsM2GProject && (null != m_sourcePositionInfo))
        {
          uint uiStepNo = 0;
          m_sourcePositionInfo.GetMilElementSizeOfBody(pouId, m_elementID, out uiStepNo);
          iStepNo = (int)uiStepNo;
          m_sourcePositionPouId = pouId;
        }
        else
        {
          m_stepInfo.GetBodyStepSize(pouId, m_elementID, ref iStepNo);
        }
        return iStepNo;
      }
      catch
      {
        return -1;
      }
    }

    /// <summary>
    /// ステップに対応するボディへジャンプ
    /// </summary>
    /// <param name="bodyId">ボディID</param>
    /// <param name="pouId">ファイルID</param>
    /// <param name="stepNo">ステップ番号</param>

    internal void JumpToStep(ulong bodyId, ulong pouId, int stepNo)
    {
      try
      {
        if (null == m_stepInfo)
        {
          return;
        }

        // The body size is needed first so out-of-range steps can be turned into a jump to the
        // end.
        int iStepNo = stepNo;
        int iPOUSize = 0;
        if (m_bIsM2GProject && (null != m_sourcePositionInfo))
        {
          uint uiStepNo = 0;
          m_sourcePositionInfo.GetMilElementSizeOfBody(pouId, m_elementID, out uiStepNo);
          iPOUSize = (int)uiStepNo;
          m_sourcePositionPouId = pouId;
        }
        else
        {
          m_stepInfo.GetBodyStepSize(pouId, m_elementID, ref iPOUSize);
        }
        // An empty body (size below 1) sends the jump-end message instead of resolving a position.
        if (1 > iPOUSize)
        {
          string strMsg = string.Format(m_jumpEndFormat, bodyId.ToString());
          // Each jump request carries "\tJ=1" after the formatted text.
          strMsg += "\tJ=" + System.Convert.ToString(1);
          this.JumpRequestToJumpController(strMsg);
          return;
        }

        // A step at or past the size also jumps to the end: with size 100, step 100 jumps to the
        // end while step 99 is resolved.
        if (iPOUSize <= stepNo)
        {
          string strMsg = string.Format(m_jumpEndFormat, bodyId.ToString());
          strMsg += "\tJ=" + System.Convert.ToString(1);
          this.JumpRequestToJumpController(strMsg);
          return;
        }

        string strBlkId = null;
        ulong ulBodyId = 0;

        if (m_bIsM2GProject && (null != m_sourcePositionInfo))
        {
          // The source-position path takes the step as uint and returns the block position as a
          // comma-separated string.
          m_sourcePositionInfo.GetEditorPosAndBodyId(pouId, bodyId, (uint)iStepNo, out ulBodyId, out strBlkId);
          m_sourcePositionPouId = pouId;
        }
        else
        {
          m_stepInfo.GetSourcePosFromStep(pouId, bodyId, iStepNo, ref strBlkId, ref ulBodyId);
        }
        if (!string.IsNullOrEmpty(strBlkId))
        {
          // At least three comma-separated fields are needed; with fewer, or an empty string, no
          // request is sent.
          string[] arrBlkId = strBlkId.Split(',');
          if (3 <= arrBlkId.Length)
          {
            // Braces are stripped from the first field before it goes into the message.
            arrBlkId[0] = arrBlkId[0].Replace("{", "");
            arrBlkId[0] = arrBlkId[0].Replace("}", "");

            string DisplayMode = "0";
            string InitPosition = "0";
            // A fourth and fifth field, when present, give the display mode and initial position;
            // a three-field string sends "0" for both.
            if (5 <= arrBlkId.Length)
            {
              DisplayMode = arrBlkId[3];
              InitPosition = arrBlkId[4];
            }
            string strMsg = string.Format(m_jumpFormat, bodyId.ToString(), arrBlkId[0], arrBlkId[1], arrBlkId[2], DisplayMode, InitPosition);
            strMsg += "\tJ=" + System.Convert.ToString(1);
            this.JumpRequestToJumpController(strMsg);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// コメントの取得
    /// </summary>   
    internal string GetCommentTitle()
    {
      string commenttittle = string.Empty;

      IMultiCommentSetting multiCommentSetting = GetMultiCommentSetting();
      // The title belongs to the comment number that is currently visible in the multi-comment
      // setting.
      commenttittle = multiCommentSetting.GetCmtTitle(multiCommentSetting.GetVisibleNo());
      return commenttittle;
    }

    /// <summary>
    /// 命令名称と引数の数を入力とし、命令IDを取得する
    ///該当する命令が見つからなかった場合、命令ID「０」を返す
    /// </summary>
    /// <param name="instructionName"> 命令名称 </param>
    /// <param name="argNum"> 引数の数 </param>
    /// <returns>命令ID</returns>
    internal int GetInstructionID(string instructionName, int argNum)
    {
      HashSet<InstructionDataList> instructionList = new HashSet<InstructionDataList>();
      GetInstructionList(ref instructionList);
      // The first search needs both the exact instruction name and the operand count to match.
      var instructions = from InstructionDataList instList in instructionList
                         where instList.InstructionName == instructionName &&
                               instList.Operand == argNum
                         select instList;
      if (instructions.Count() == 0)
      {
        // When nothing matches, ConvInstructionPulseDel may rewrite instructionName through ref,
        // and the search is repeated with the new name.
        EditorCommon.ConvInstructionPulseDel(ref instructionName, instructionList);
        instructions = from InstructionDataList instList in instructionList
                       where instList.InstructionName == instructionName &&
                             instList.Operand == argNum
                       select instList;
      }

      int iID = 0;
      // When several entries match, the last one enumerated wins; with no match the result stays
      // 0.
      foreach (InstructionDataList instructionData in instructions)
      {
        iID = instructionData.InstructionID;
      }
      return iID;
    }

    /// <summary>
    /// MSライブラリIDの取得
    /// </summary>
    /// <param name="msLibName">MSライブラリ名称</param>
    /// <param name="msLibID">MSライブラリID</param>
    /// <returns>trueの場合、指定された命令が存在します。falseの場合、指定された命令が存在しません。</returns>
    internal bool GetMSLibID(string msLibName, out int msLibID)
    {
      try
      {
        msLibID = 0;
        // The lookup checks ladder built-in names with no instruction kind; -1 means not found,
        // and then msLibID stays 0.
        int intRetID = m_HWInfoProvider.CheckBuildinInstructionName(InstructionKind.NoType, ProgramLanguageType.Ladder, msLibName);
        if (-1 != intRetID)
        {
          msLibID = intRetID;
          return true;
        }
        return false;
      }
      catch
      {
        // Any failure in the lookup is rethrown as an LDSystemException with the environment error
        // code, dropping the original exception.
        throw new LDSystemException(LDSystemException.ErrorCode.Environment_Error);
      }
    }

    #endregion
  }

  #endregion CLASS
}
