/*
 * Connects the ladder editor to hardware information, the project entity tree and the monitor
 * controller, for one part of PlatformAdapter. Lookups ask the hardware info provider or walk
 * project elements, and most failures are rethrown as LDSystemException with an error code. For
 * double-coil detection, CheckDoubleCoil builds the spellings of a coil device and searches the
 * body for each. It sends each hit to an instruction check or a pointer check, and both read the
 * instruction at the hit. The monitor methods share device lists, instruction caches,
 * m_CpuIdForMonitor and IsDNaviMonitoring, so Start, Stop and StopAll must clear them
 * consistently. Callback registration returns a slot id, which must be passed back to the matching
 * Remove method.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Linq;

using C1FlaxGridControl = C1.Win.C1FlexGrid.C1FlexGrid;
using ColumnCollection = C1.Win.C1FlexGrid.Column;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using GXWEntityProvider = Mileria.GXW3.Entity.Managed.EntityProvider;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.Entity.Managed.Framework;
using GXWStringTableAccessor = Mileria.GXW3.Resource.StringTable.Managed.StringTableAccessor;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
  public partial class PlatformAdapter : IDisposable
  {

    /// <summary>
    /// 命令のPOU種別を取得
    /// </summary>
    internal int GetFBFunType(long instructionID)
    {
      // Returns the iPouKind of the instruction record, looked up for the first CPU the hardware
      // info provider reports. Any failure becomes LDSystemException Environment_Error.
      try
      {
        // CPUのIDを取得
        List<Mileria.GXW3.HardwareInfo.Managed.DbIdTable> lstCpuIdTable = new List<Mileria.GXW3.HardwareInfo.Managed.DbIdTable>();
        m_HWInfoProvider.GetCpuID(out lstCpuIdTable);

        Mileria.GXW3.HardwareInfo.Managed.stInstructionInfo instructionInfo;
        // Only the first CPU entry is used; an empty CPU list makes the index throw, which ends in
        // Environment_Error.
        m_HWInfoProvider.GetInstructionInformation(lstCpuIdTable[0].iID, (long)instructionID, out instructionInfo);

        return instructionInfo.iPouKind;
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.Environment_Error);
      }
    }

    /// <summary>
    /// 関数IDを取得
    /// </summary>
    internal ulong GetFunId(string funName)
    {
      // Walks every FunPou under the first FbFunFolder of RootName and returns the Id of the first
      // element whose name equals funName exactly, with case counted. If no folder is found, the
      // index throws and the caller gets Environment_Error.
      try
      {
        // 対象の関数を探す
        var rootFB = GetElementByRoot(RootName, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder)[0];
        foreach (IElement i in rootFB.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FunPou))
        {
          if (funName == i.Name)
          {
            return i.Id;
          }
        }
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.Environment_Error);
      }
      // Reached when no function matched; 0 means not found, and callers must check for it because
      // no exception is raised.
      return 0;
    }

    /// <summary>
    /// 標準FUNを生成
    /// </summary>
    internal void CreateBuildInFunction(int id)
    {
      try
      {
        var buildinCtrl = default(Mileria.GXW3.Controller.Project.Managed.DataOperation.IBuildinLibInstructionController);
        // The controller is resolved through a new ServiceProvider on every call; if no service is
        // supplied, the method does nothing and reports nothing.
        new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.Controller.Project.Managed.DataOperation.IBuildinLibInstructionController>(out buildinCtrl);

        if (buildinCtrl != null)
        {
          ulong id_ = 0;
          // The id of the created data comes back in id_ but is not passed on to the caller.
          buildinCtrl.CreateBuildinInstructionDataById(id, ref id_);
        }
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.Environment_Error);
      }
      return;
    }

    /// <summary>
    /// 組込み命令の詳細情報登録を行う
    /// </summary>
    internal bool CreateBuildInInstruction(string name)
    {
      // ret stays false when no controller is available, so false covers both a missing service
      // and a failed creation.
      bool ret = false;
      try
      {
        var controller = default(Mileria.GXW3.Controller.Project.Managed.DataOperation.IBuildinLibInstructionController);
        new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService<Mileria.GXW3.Controller.Project.Managed.DataOperation.IBuildinLibInstructionController>(out controller);

        if (controller != null)
        {
          ulong id = 0;
          // The fixed first argument 99 is passed together with the name, and the controller's
          // boolean result becomes the return value.
          ret = controller.CreateBuildinInstructionDataByName(99, name, ref id);
        }
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.Environment_Error);
      }
      return ret;
    }

    /// <summary>
    /// セクションコメント一覧取得
    /// </summary>
    /// <param name="ldBodyId">プログラムBodyID</param>
    internal List<string> GetSectionStatementList(ulong ldBodyId)
    {
      // Translates each section-statement block in the body's ladder storage into a grid and
      // collects the comment text of those that become StatementGrid, in storage order. Other grid
      // kinds are skipped. Only NullReferenceException is turned into PROGRAMMING_ERROR; other
      // exception types, such as a failed cast of Statement to Comment, propagate unchanged.
      try
      {
        var result = new List<string>();
        var storage = GetLdBodyElement(ldBodyId).GetLadderStorage();
        var translator = new ScriptToGridTranslator(LabelDatabase, FunctionBlockDatabase, FunctionDatabase, TranslatorContext);
        var blocks = storage.GetSectionStatementBlockItemsList();
        foreach (var block in blocks)
        {
          var blockId = block.Id;
          var script = block.Data;
          var blockGrid = translator.Translate(blockId, script, Project);
          // The translated grid gets the block's id assigned explicitly after Translate.
          blockGrid.Id = blockId;
          if (blockGrid is StatementGrid)
          {
            var statement = blockGrid as StatementGrid;
            result.Add(((Domain.Managed.Lang.Ladder.CircuitModel.Comment)statement.Statement).Text);
          }
        }
        return result;
      }
      catch (NullReferenceException)
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }
    /// <summary>
    /// ショートカットキーを解析して対応するコマンドIDを取得する
    /// </summary>
    /// <param name="keydata">割り当てられているキー</param>
    /// <returns>コマンドID</returns>
    internal ushort GetCommand(Keys keydata)
    {
      // A new CommandBarsAdapter maps the key to a command id within the ladder shortcut table
      // named by Ladder_ShortCut_ID.
      return new Mileria.GXW3.Mainframe.Managed.CommandBarsAdapter().GetCommand(Ladder_ShortCut_ID, keydata);
    }
    /// <summary>
    /// LDBodyが属するプログラムエレメントからフォントサイズを取得する
    /// </summary>
    /// <param name="ldBodyId">プログラムBodyID</param>
    /// <returns>フォントサイズ</returns>
    internal int GetFontSize(ulong ldBodyId)
    {
      try
      {
        // The body element is cast with 'as', so a missing element or one that is not IBody gives
        // null. The NullReferenceException that follows is reported as PROGRAMMING_ERROR.
        return (GetLdBodyElement(ldBodyId) as ProjectInfo.IBody).FontSize;
      }
      catch (NullReferenceException)
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }
    /// <summary>
    /// LDBodyが属するプログラムエレメントにフォントサイズを設定する
    /// </summary>
    /// <param name="ldBodyId">プログラムBodyID</param>
    /// <param name="fontSize">フォントサイズ</param>
    internal void SetFontSize(ulong ldBodyId, int fontSize)
    {
      // The int is narrowed with a cast to ushort, so values outside 0 to 65535 are not stored as
      // given.
      try
      {
        (GetLdBodyElement(ldBodyId) as ProjectInfo.IBody).FontSize = (ushort)fontSize;
      }
      catch (NullReferenceException)
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// コイル２重使用検索
    /// </summary>
    internal bool CheckDoubleCoil(ulong ldBodyId, string strInstString, string strCoilString, Dictionary<string, int> coilInstList, List<string> contactInstList, Id blockId, GridPos pos, GetViewPosFromModelPos mPosTovPos, bool isOverWriteMode) 
    {
      // Returns true when any spelling of the coil device is already used in a conflicting way
      // within this one body. A non-empty strInstString selects the instruction check; an empty
      // one selects the pointer check. Any exception, including a missing search service, makes
      // the result false.
      bool blnRet = false;

      try
      {
        //コイル２重使用検索対象のbodyのリストを作成
        List<ulong> vLdBodyId = new List<ulong>();
        // The search scope is only the body being edited.
        vLdBodyId.Add(ldBodyId);

        List<string> vCoilStringList = new List<string>();
        // For example, "Y10" gives the spellings "Y10" and "DY10", and each one is searched in
        // turn.
        vCoilStringList = GetCoilStringListForDoubleCoil(strCoilString);

        var provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
        Mileria.GXW3.Controller.SymbolPos.Managed.Search.IDeviceSearchGenerator deviceSearchGenerator = null;
        provider.ProvideService<Mileria.GXW3.Controller.SymbolPos.Managed.Search.IDeviceSearchGenerator>(out deviceSearchGenerator);
        // The search object is disposed when the block ends, after all spellings are tried or the
        // first hit breaks out.
        using (var deviceSearch = deviceSearchGenerator.Generate())
        {
          foreach (string targetString in vCoilStringList)
          {
            //コイル２重使用検索
            List<Tuple<ulong, string, string>> vSearchResultList = new List<Tuple<ulong, string, string>>();
            vSearchResultList = deviceSearch.SearchAll(targetString, vLdBodyId);

            // 命令を対象に判定する
            if (!string.IsNullOrEmpty(strInstString))
            {
              // When the instruction being placed is itself a contact instruction, the instruction
              // check also tests hits on the same row in other columns.
              bool bCheckContactInst = contactInstList.Contains(strInstString);
              blnRet = CheckSearchResultListForInst(vSearchResultList, targetString, coilInstList, contactInstList, blockId, pos, mPosTovPos, isOverWriteMode, bCheckContactInst);
            }
            else // ポインタを対象に判定する
            {
              blnRet = CheckSearchResultListForPointer(vSearchResultList, blockId, pos, mPosTovPos);
            }
            
            // blnRet is overwritten for each spelling, so breaking here keeps the first positive
            // result.
            if (blnRet)
            {
              break;
            }
          }
        }
      }
      catch
      {
        // A failed search is reported as no double coil rather than as an error.
        blnRet = false;
      }

      return blnRet;
    }

    /// <summary>
    /// コイル２重使用検索対象の判定する文字列リスト作成
    /// </summary>
    private List<string> GetCoilStringListForDoubleCoil(string strCoilString)
    {
      // The input string is always the first entry. For a device, "Y10" adds "DY10" and "DY10"
      // adds "Y10". A string starting with "DY" never starts with "Y", so there are at most two
      // entries. A non-device string gives a single entry.
      List<string> vCoilStringList = new List<string>();
      vCoilStringList.Add(strCoilString);

      bool blnIsDevice = false;
      blnIsDevice = IsDevice(strCoilString);

      if (blnIsDevice && strCoilString.StartsWith("Y"))
      {
        vCoilStringList.Add("D" + strCoilString);
      }
      if (blnIsDevice && strCoilString.StartsWith("DY"))
      {
        vCoilStringList.Add(strCoilString.Substring(1));
      }

      return vCoilStringList;
    }

    /// <summary>
    /// コイル２重使用検索（対象：命令）
    /// </summary>
    private bool CheckSearchResultListForInst(List<Tuple<ulong, string, string>> resultList, string traget, Dictionary<string, int> coilInstList, List<string> contactInstList,
      Id blockId, GridPos pos, GetViewPosFromModelPos mPosTovPos, bool isOverWriteMode, bool isCheckContactInst) 
    {
      // Decodes each hit to a block id and a model grid position, skips the pointer column, and
      // judges the rest by placement. A hit in another block is always checked. In the same block,
      // a hit on a different view row is always checked. A hit on the same row is checked only
      // outside overwrite mode, or by the contact-column rule.
      bool bHit = false;
      ProjectInfo.ILdBody ldBody = null;
      ulong ldBodyId = 0;

      foreach (Tuple<ulong, string, string> searchResult in resultList)
      {
        // Item2 of each hit is jump information that ToGridPos decodes; Item1 is the body id of
        // the hit.
        Dictionary<string, string> varHitInfo = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.CreateJumpInfoDictionary(searchResult.Item2);
        Mileria.GXW3.Domain.Managed.Lang.Id resultBlockId;
        Mileria.GXW3.Domain.Managed.Grid.GridPos resultModelGridPos;
        
        //許可・危険の判定はポインタ部を対象外とする
        Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.ToGridPos(varHitInfo, out resultBlockId, out resultModelGridPos);
        // Column 0 hits are left to CheckSearchResultListForPointer, which considers only that
        // column.
        if (resultModelGridPos.Col == 0)
        {
          continue;
        }
        // Bodyの取得（Idが異なるときだけ取り直す）
        if (ldBodyId != searchResult.Item1)
        {
          // The body is cached across consecutive hits from the same body. Because ldBodyId starts
          // at 0, a hit whose body id is 0 never loads a body and is skipped.
          ldBody = GetLdBodyElement(searchResult.Item1);
          ldBodyId = searchResult.Item1;
        }

        // If the body cannot be found, the hit is ignored rather than counted.
        if (ldBody != null)
        {
          //コイル２重使用検索結果の判定（ブロック）
          if (blockId.Equals(resultBlockId))
          {
            //コイル２重使用検索結果の判定（行）
            //行指定の場合はhitの可能性）
            if (resultModelGridPos != null && pos.Row != mPosTovPos(resultBlockId, resultModelGridPos).Row)
            {
              //２重使用判定
              bHit = IsDoubleCoilForInst(ldBody, coilInstList, contactInstList, resultBlockId, resultModelGridPos);
            }
            else
            {
              //コイル２重使用検索結果の判定（列）
              //上書きモードの場合は判定しない
              if (!isOverWriteMode)
              {
                //２重使用判定
                bHit = IsDoubleCoilForInst(ldBody, coilInstList, contactInstList, resultBlockId, resultModelGridPos);
              }
              // On the same row, bHit is still false here in overwrite mode. For example, with
              // isCheckContactInst true and the hit in a different view column, the hit is checked
              // anyway.
              if (!bHit)
              {
                //行判定されなかった場合は列ジャスト、接点命令を追加チェックする
                //コイル対象の場合に接点命令との２重で引っかかるのを防ぐ
                if (isCheckContactInst && resultModelGridPos != null && pos.Col != mPosTovPos(resultBlockId, resultModelGridPos).Col)
                {
                  bHit = IsDoubleCoilForInst(ldBody, coilInstList, contactInstList, resultBlockId, resultModelGridPos);
                }
              }
            }
          }
          else
          {
            //２重使用判定
            bHit = IsDoubleCoilForInst(ldBody, coilInstList, contactInstList, resultBlockId, resultModelGridPos);
          }

          // The first positive hit ends the scan; otherwise bHit is reassigned for each hit.
          if (bHit)
          {
            break;
          }
        }
      }
      return bHit;
    }

    /// <summary>
    /// コイル２重使用検索（対象：ポインタ）
    /// </summary>
    private bool CheckSearchResultListForPointer(List<Tuple<ulong, string, string>> resultList, Id blockId, GridPos pos, GetViewPosFromModelPos mPosTovPos)
    {
      // Considers only hits in column 0. Such a hit in any other block is a double use. In the
      // same block, it is a double use only when its view row differs from pos.Row. The first
      // positive hit ends the scan.
      bool bHit = false;

      foreach (Tuple<ulong, string, string> searchResult in resultList)
      {
        Dictionary<string, string> varHitInfo = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.CreateJumpInfoDictionary(searchResult.Item2);
        Mileria.GXW3.Domain.Managed.Lang.Id resultBlockId;
        Mileria.GXW3.Domain.Managed.Grid.GridPos resultModelGridPos;
        Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.JumpInfoTransrator.ToGridPos(varHitInfo, out resultBlockId, out resultModelGridPos);

        //コイル２重使用検索結果の判定（ブロック）
        if (resultModelGridPos.Col == 0)
        {
          if (!blockId.Equals(resultBlockId))
            {
              bHit = true;
            }
            else
            {
              //コイル２重使用検索結果の判定（行）
              //行指定の場合はhitの可能性）
              if (resultModelGridPos != null && pos.Row != mPosTovPos(resultBlockId, resultModelGridPos).Row)
              {
                //２重使用判定
                bHit = true;
              }
              else
              {
                // A pointer hit on the same row of the same block does not count as a double use.
                bHit = false;
              }
            }

          if (bHit)
          {
            break;
          }
        }
      }
      return bHit;
    }

    /// <summary>
    /// 命令２重使用判定
    /// </summary>
    private bool IsDoubleCoilForInst(ProjectInfo.ILdBody iLdBody, Dictionary<string, int> coilInstList, List<string> contactInstList, Id resultBlockId, GridPos resultModelGridPos) 
    {
      // Reads the instruction name and argument offset at the hit. A name found in coilInstList is
      // a double only when the offset equals the stored index: with "INST" mapped to 1, an offset
      // of 1 gives true and 0 gives false. A name found only in contactInstList is always a
      // double.
      bool bDoubleCoil = false;

      string strResultInstString = string.Empty;
      // iArgNum stays 0 when the hit cell is a SingleCellElementCell, so a coil entry with index 0
      // matches single-cell instructions.
      int iArgNum = 0;

      //検索ヒット命令（検索結果位置の命令）を取得する
      if (!GetInstStringAndArgNumOfSearchResultInfo(iLdBody, resultBlockId, resultModelGridPos, ref strResultInstString, ref iArgNum)) 
      {
        //命令を取得できなかった場合は２重とみなさない
        return false;
      } 

      //検索結果の判定
      //命令リストにヒットした場合
      if (coilInstList.ContainsKey(strResultInstString))
      {
        if ( coilInstList[strResultInstString] == iArgNum )
        {
          bDoubleCoil = true;
        }
        else
        {
          bDoubleCoil = false;
        }
      }
      //命令リストにヒットしない場合
      else
      {
        //接点命令リストにヒットした場合は危険とする
        if (contactInstList.Contains(strResultInstString))
        {
          // Contact instructions count as double use whatever the argument offset.
          bDoubleCoil = true;
        }
        //接点命令リストにヒットしない場合は問題なしとする
        else
        {
          bDoubleCoil = false;
        }
      }

      return bDoubleCoil;
    }

    /// <summary>
    /// 検索ヒット命令のBodyIDと検索結果位置を取得してから検索ヒット命令を算出する
    /// </summary>
    private bool GetInstStringAndArgNumOfSearchResultInfo(ProjectInfo.ILdBody iLdBody, Id resultBlockId, GridPos resultModelGridPos, ref string strResultInstString, ref int iArgNum)
    {
      // Fetches the stored script of the block and translates it with new entity-backed label,
      // function block and function databases. It then takes the cell at the hit position. Only
      // single-cell and argument cells carry an operator; any other cell returns false, and the
      // ref outputs are left as they were.
      ProjectInfo.LadderBlock vLadderBlock = iLdBody.GetLadderBlock(resultBlockId);

      // The header id of the body's element scopes the label database used by the translation
      // below.
      Mileria.GXW3.Domain.Managed.Lang.Id headerId = GetHeaderId(iLdBody.ElemId);

      var entityAdapterFactory = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityAdapterFactory();
      var entityLabelDatabase = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityLabelDatabase(headerId, entityAdapterFactory, RootName);
      Mileria.GXW3.Domain.Managed.Lang.AbstractFunctionBlockDatabase entityFBDB = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityFunctionBlockDatabase(entityAdapterFactory, RootName);
      Mileria.GXW3.Domain.Managed.Lang.AbstractFunctionDatabase entityFDB = new Mileria.GXW3.Utility.Managed.Storage.Base.EntityFunctionDatabase(entityAdapterFactory, RootName);
      var translator = new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.ScriptToGridTranslator(entityLabelDatabase, entityFBDB, entityFDB, new Mileria.GXW3.Utility.Managed.Translator.Lang.EntityTranslatorContext());
      var ladderCell = translator.Translate(resultBlockId, vLadderBlock.Data, RootName).GetCell(resultModelGridPos, false);

      Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElementOperatorArg operatorArg = null;

      if (ladderCell is SingleCellElementCell)
      {
        operatorArg = (ladderCell as SingleCellElementCell).Element.Operator;
      }
      else if (ladderCell is ArgumentCell)
      {
        var argumentCell = ladderCell as ArgumentCell;
        operatorArg = argumentCell.Element.Operator;
        // Offset tells which argument of the instruction the search hit landed on.
        iArgNum = argumentCell.Offset;
      }
      else
      {
        //命令以外のエレメントの場合は何もせず復帰
        return false;
      }

      // The operator is first rendered as user text and then converted to an internal command
      // name, which is the form the coil and contact lists are compared against.
      string strInstpCommand = (new Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.CircuitElementOperatorToUserStringTranslator()).Translate(operatorArg);

      //内部命令名に変換する
      strResultInstString = Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder.UserStringToCircuitElementTranslator.ConvCommandName(strInstpCommand);

      return true;
    }

    /// <summary>
    /// ラベル宣言重複チェック（ファンクションブロック）
    /// </summary>
    internal LabelDuplicateCheck DuplicateCheckForFunctionBlock(ulong pouId, string instanceName, string defineName)
    {
      // Always reports NoDuplication, whatever the arguments.
      return LabelDuplicateCheck.NoDuplication;// 未サポート
    }

    /// <summary>
    /// 公開変数を非表示にする
    /// </summary>
    internal void HideVarPublic(object varpublic)
    {
      //No use
    }
    /// <summary>
    /// ISTプログラムの取得
    /// </summary>
    internal string GetIstProgram(string storage)
    {
      // Returns a fixed string whatever the storage argument is.
      return "IstProgram";
    }

    /// <summary>
    /// ISTタイトルの取得
    /// </summary>
    internal string GetIstTitle(string storage)
    {
      // Returns a fixed string whatever the storage argument is.
      return  "IstTitle";
    }

    /// <summary>
    /// プログラム容量取得
    /// </summary>
    /// <returns>プログラム容量[step]</returns>
    internal int GetMaxStepSize(int cpuType)
    {
      // Returns the program capacity in steps, or 0 when the CPU id or CPU record lookup fails.
      // When the first support flag is 1, the size comes from the project's "ProgramSettings"
      // parameter. Otherwise it is the CPU record capacity times 1024, so a capacity of 64 gives
      // 65536 steps.
      long result;
      int iret = 0;

      //（３）ハードウェア情報でサーポートが正しく取れているかを確認
      Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider vHWInfoProvider;
      var provider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
      provider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out vHWInfoProvider);
      // The support flag is read from a freshly resolved provider before the CPU checks, while the
      // CPU lookups below use m_HWInfoProvider.
      int iSupportInfo = vHWInfoProvider.GetSupportInfo(1ul, 15900ul);

      //（２）	プログラムメモリ容量取得CID
      List<Mileria.GXW3.HardwareInfo.Managed.DbIdTable> lstCpuIdTable = new List<Mileria.GXW3.HardwareInfo.Managed.DbIdTable>();
      result = m_HWInfoProvider.GetCpuID(out lstCpuIdTable);
      // A non-zero result code or an empty list ends the method with 0.
      if (0 != result || 0 >= lstCpuIdTable.Count)
      {
        return iret;
      }
      List<Mileria.GXW3.HardwareInfo.Managed.DbCpuRecord> cpuRecordList = new List<Mileria.GXW3.HardwareInfo.Managed.DbCpuRecord>();
      result = m_HWInfoProvider.GetCpuRecord(lstCpuIdTable[0].iID, out cpuRecordList);
      if (0 != result || 0 >= cpuRecordList.Count)
      {
        return iret;
      }

      //拡張ステップに対応しているCPUはパラメータを参照
      if (1 == iSupportInfo)
      {
        //プロジェクトから情報を取得
        System.Collections.Generic.IEnumerable<IElement> elements = (new GXWEntityProvider()).FindRoot(Project).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterCpuProgramSetting);

        // When this second flag is 1, every matching setting is forced to NOP_MAXSIZE_48KSTEP,
        // whatever capacity it holds.
        int iExPand = vHWInfoProvider.GetSupportInfo(1ul, 15910ul);
        // If several elements are named "ProgramSettings", the last one decides; if none matches,
        // the result stays 0.
        foreach (var element in elements)
        {
          var parameterCpuProgramSetting = element as ProjectInfo.IParameterCpuProgramSetting;
          if(parameterCpuProgramSetting == null)
          {
            //処理無し
          }
          else if("ProgramSettings" == parameterCpuProgramSetting.Name)
          {
            Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger settingType
                                                                                = new Mileria.GXW3.Utility.Managed.Parameter.CGCParam_IntermediateParam_UInteger();
            (parameterCpuProgramSetting as ProjectInfo.IParameterInfo).GetParameterData(Mileria.GXW3.Utility.Managed.Parameter.NID.ProgramSetting_ProgramCapacity, settingType);

            uint vuiValue = 0;
            settingType.GetUInteger(ref vuiValue);
            // A stored capacity of 1 selects the 128K constant, and any other value selects the
            // 64K constant.
            if (1 == vuiValue)
            {
              iret = NOP_MAXSIZE_128KSTEP;
            }
            else
            {
              iret = NOP_MAXSIZE_64KSTEP;
            }
            if (1 == iExPand)//「拡張設定」系をサポートしているCPUは固定値
            {
              iret = NOP_MAXSIZE_48KSTEP;
            }
          }
        }
      } 
      else
      {
        //ハードウェア情報からプログラム容量を取得
        iret = ((int)cpuRecordList[0].lProgramCapacity) * 1024;  //Kstep→step換算
      }
      return iret;
    }

    /// <summary>
    /// アクセス状態の取得
    /// </summary>
    /// <returns>アクセス状態</returns>
    internal bool GetAccessStatus()
    {
      // Always true; there is no real access check.
      return true;
    }

    /// <summary>
    /// 非表示状態の取得
    /// </summary>
    /// <returns>非表示</returns>
    internal bool IsHiddenGrid()
    {
      // Always false; the grid is never reported as hidden.
      return false;
    }

    /// <summary>
    /// ファンクション対象状態の取得
    /// </summary>
    /// <returns>ファンクション対象状態</returns>
    public int GetFunctionMode()
    {

      // A mode counts as set only when all of its flag bits are present in m_FunctionMode. The
      // transition test runs second, so when both are fully set the result is 0x280, not 0x180.
      ulong andActionMode = (ulong)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction & m_FunctionMode;
      ulong andTransitionMode = (ulong)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition & m_FunctionMode;
      int functionMode = 0x80; //NoAction
      if ((ulong)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcAction == andActionMode)
      {
        //All Actionのすべてのチェックボックスがオンの場合
        functionMode = 0x180;
      }
      if ((ulong)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.SfcTransition == andTransitionMode)
      {
        //All Transitionのすべてのチェックボックスがオンの場合
        functionMode = 0x280;
      }

      return functionMode;
    }

    /// <summary>
    /// 表示するモニタ変数か否かの取得
    /// </summary>
    /// <returns>表示するモニタ変数か否か</returns>
    internal bool IsShowableMonitorVariable(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.CircuitElement element, int argIndex, Variable var, string assignedDevice)
    {
      //空欄はモニタしない
      if (string.IsNullOrEmpty(element.Operator.Text))
        return false;

      //予約デバイスはモニタしない
      if (var is AbstractDevice)
      {
        // Variables whose device symbol is in this list are never monitored; any other symbol goes
        // on to the checks below.
        var symbol = (var as AbstractDevice).Symbol;
        switch (symbol)
        {
          case DeviceSymbol.FR:
          case DeviceSymbol.U:
          case DeviceSymbol.ZR:
          case DeviceSymbol.G:
          case DeviceSymbol.HG:
          case DeviceSymbol.CTH:
          case DeviceSymbol.CTC:
          case DeviceSymbol.K:
          case DeviceSymbol.H:
          case DeviceSymbol.J:
              return false;
            default:
            break;
        }
      }

      //MCプロトコル通信不可時はバッファメモリをモニタしない
      if (!LadderOptionAccessor.BufferLinkMemoryMoniteringCheck && IsBufferLinkMemory(assignedDevice))
        return false;

      // Names in m_monitorbleSequenceInstruction are shown before the suffix is stripped. Any
      // other name is stripped of its suffix and shown only when the hardware info does not class
      // it as a sequence operator for this argument count.
      string userString = EditorCommon.ConvCommandName(OperatorToUserString(element.Operator));

      //対象命令外だけど、無視しないものはここでリターン
      if (m_monitorbleSequenceInstruction.Contains(userString))
      {
        return true;
      }

      //サフィックスを抜く
      userString = AbateSeffixSymbol(userString);

      //シーケンス命令はモニタ対象外
      return !m_HWInfoProvider.IsSequenceOperator(userString, element.Args.Count);
    }

    /// <summary>
    /// エミュレート可能かの判定とエミュレートの実行
    /// </summary>
    internal bool EmulateOperation(string op, List<Tuple<VariableType, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility.IDeviceValue>> args)
    {
      // The name is normalized before both checks. Because of &&, Execute runs only for emulatable
      // operators, and the method returns the Result of Execute.
      op = EditorCommon.ConvCommandName(op);
      return m_EmulateUtility.IsEmulatableOperator(op, args.Count) && m_EmulateUtility.Execute(op, args).Result;
    }

    /// <summary>
    /// モニタ状態変更CallBackメソッド登録
    /// </summary>
    internal ulong SetMonitorStatusCallBack(CallBack callBack)
    {
      try
      {
        // Connects the callback to Updated events, without bubbling, on the first MonitorStatus
        // element under SystemInfo. The returned slot id is what RemoveMonitorStatusCallBack
        // expects. An empty element list throws and becomes PROGRAMMING_ERROR.
        var root = m_provider.FindRoot(SystemInfo);
        var elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.MonitorStatus);
        var slot = m_signalHandler.CreateSlot(callBack, Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
        return elements[0].Connect(slot);
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// モニタ状態変更CallBackメソッド削除
    /// </summary>
    /// <param name="slotId">モニタ状態変更CallBackメソッドのSlotID</param>
    internal void RemoveMonitorStatusCallBack(ulong slotId)
    {
      try
      {
        var root = m_provider.FindRoot(SystemInfo);
        var elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.MonitorStatus);
        // Disconnects from the same first MonitorStatus element that SetMonitorStatusCallBack
        // connected to.
        elements[0].Disconnect(slotId);
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// モニタ停止
    /// </summary>
    /// <param name="bodyId">エレメントのID</param>
    internal void StopMonitor(ulong bodyId)
    {
      //ダイナミックリンク
      if(IsDNaviMonitoring)
      {
        //モニタ対象デバイスリストのクリア
        m_monitaringDeviceList.Clear();
        // The dynamic device and FB variable lists are kept only for M2G CPUs, so only they are
        // cleared here.
        if(IsM2GCPU)
        {
          if(0 < m_MonitorDynamicDeviceList.Count)
          {
            m_MonitorDynamicDeviceList.Clear();
          }
          if (0 < m_MonitorDynamicFBVarible.Count)
          {
            m_MonitorDynamicFBVarible.Clear();
          }
        }
        //引数仕様のキャッシュクリア
        m_MilArgSpecCache.Clear();
        //命令情報のキャッシュクリア
        m_InstListCacheForMonitor.Clear();
        m_InstructionArgListCasheForMonitor.Clear();
        // Resets the CPU id that StartMonitor filled when it built the instruction cache.
        m_CpuIdForMonitor = 0;
        //増減番号の削除
        m_IncrementedDeviceNames.Clear();
          //モニタ中のダイナミックリンクを停止する
        if(IsM2GCPU)
        {
          // M2G CPUs stop through the EX variant; both variants use the function id pair held in
          // m_dnaviFunctionId.
          m_monitorController.MMRandomDeviceStopEX(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2) ;
        }
        else
        {
          m_monitorController.MMRandomDeviceStop(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2);
        }

        // This stage has no try block, so if a stop call throws, the exception propagates
        // unwrapped and IsDNaviMonitoring stays true.
        IsDNaviMonitoring = false;
      }

      //モニタ状態の判断する
      if (IsMonitoring(bodyId))
      {
        try
        {
          //モニタ中の対象デバイスのリスト初期化  
          m_monitaringDeviceList.Clear();
          if(IsM2GCPU)
          {
            if(0 < m_MonitorDynamicDeviceList.Count)
            {
              m_MonitorDynamicDeviceList.Clear();
            }
            if (0 < m_MonitorDynamicFBVarible.Count)
            {
              m_MonitorDynamicFBVarible.Clear();
            }
          }
          // The controller receives the tree-view id derived from bodyId, not bodyId itself.
          m_monitorController.StopWorkWindow(new HashSet<ulong> { TranslateProjectToTreeViewId(bodyId) });
        }
        catch
        {
          //モニタ中の対象デバイスのリスト初期化  
          m_monitaringDeviceList.Clear();
          // The device lists are cleared even when stopping fails, before the error is rethrown.
          if(IsM2GCPU)
          {
            if(0 < m_MonitorDynamicDeviceList.Count)
            {
              m_MonitorDynamicDeviceList.Clear();
            }
            if (0 < m_MonitorDynamicFBVarible.Count)
            {
              m_MonitorDynamicFBVarible.Clear();
            }
          }
          throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }
      }
    }

    /// <summary>
    /// モニタ開始
    /// </summary>
    /// <param name="bodyId">エレメントのID</param>
    internal void StartMonitor(ulong bodyId)
    {
      //モニタ中の対象デバイスのリスト初期化  
      m_monitaringDeviceList.Clear();
      // Clears the device lists and caches, then reads the CPU id and rebuilds the instruction
      // cache for it, before any monitoring starts.
      if(IsM2GCPU)
      {
        if(0 < m_MonitorDynamicDeviceList.Count)
        {
          m_MonitorDynamicDeviceList.Clear();
        }
        if(0 < m_MonitorDynamicFBVarible.Count)
        {
          m_MonitorDynamicFBVarible.Clear();
        }
      }

      //引数仕様のキャッシュクリア
      m_MilArgSpecCache.Clear();

      //命令情報のキャッシュクリア
      m_InstListCacheForMonitor.Clear();
      // Both instruction caches are emptied here so that the rebuild below reflects the current
      // CPU only.
      m_InstructionArgListCasheForMonitor.Clear();
      //CpuIDの取得
      m_CpuIdForMonitor = GetHWInfoCPUID(m_HWInfoProvider);
      //命令情報のキャッシュ化
      GetInstructionList(m_CpuIdForMonitor, ref m_InstListCacheForMonitor);
      //増減番号の削除
      m_IncrementedDeviceNames.Clear();
      //ダイナミックリンク確認
      if(!IsDNaviMonitoring)
      {
        // The write strings are reset only on the change from not monitoring to monitoring, not on
        // repeated starts.
        m_writeBoolString = String.Empty;
        m_writeOtherString = String.Empty;
        IsDNaviMonitoring = true;//先にセットしないと後でやったらダメ
      }

      //モニタ状態の判断する
      if (!IsMonitoring(bodyId))
      {
        // The work window is started only when the body is not already monitored, and the device
        // lists are cleared again just before the start.
        try
        {
          //モニタ中の対象デバイスのリスト初期化  
          m_monitaringDeviceList.Clear();
          if(IsM2GCPU)
          {
            if(0 < m_MonitorDynamicDeviceList.Count)
            {
              m_MonitorDynamicDeviceList.Clear();
            }
            if(0 < m_MonitorDynamicFBVarible.Count)
            {
              m_MonitorDynamicFBVarible.Clear();
            }
          }
          m_monitorController.StartWorkWindow(new HashSet<ulong> { TranslateProjectToTreeViewId(bodyId) });
        }
        catch
        {
          throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
        }
      }
    }
    /// <summary>
    /// モニタ停止全体
    /// </summary>
    internal void StopAllMonitor()
    {
      // Clears the device lists and stops every monitor. Unlike StopMonitor, it leaves the caches,
      // m_CpuIdForMonitor and IsDNaviMonitoring unchanged.
      try
      {
        //モニタ中の対象デバイスのリスト初期化  
        m_monitaringDeviceList.Clear();
        if(IsM2GCPU)
        {
          if(0 < m_MonitorDynamicDeviceList.Count)
          {
            m_MonitorDynamicDeviceList.Clear();
          }
          if(0 < m_MonitorDynamicFBVarible.Count)
          {
            m_MonitorDynamicFBVarible.Clear();
          }
        }
        m_monitorController.StopAll();
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// ユーザー機能メインフレームCallBackメソッド登録
    /// </summary>
    internal ulong SetUserFunctionsMainframeCallBack(CallBack callBack)
    {
      try
      {
        // Connects the callback to Updated events, without bubbling, on the first Mainframe
        // descendant under the User root. The slot id returned must be passed to
        // RemoveUserFunctionsMainframeCallBack.
        var root = m_provider.FindRoot(User);
        var element = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe);
        var slot = m_signalHandler.CreateSlot(callBack, Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
        return element.Connect(slot);
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// ユーザー機能メインフレームCallBackメソッド削除
    /// </summary>
    /// <param name="slotId">ユーザー機能メインフレームCallBackメソッドのSlotID</param>
    internal void RemoveUserFunctionsMainframeCallBack(ulong slotId)
    {
      try
      {
        // Finds the same first Mainframe descendant used when connecting, so the slot id refers to
        // that element.
        var root = m_provider.FindRoot(User);
        var element = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe);
        element.Disconnect(slotId);
      }
      catch
      {
        throw new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException(Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception.LDSystemException.ErrorCode.PROGRAMMING_ERROR);
      }
    }

    /// <summary>
    /// ダイナミックリンク用エラーメッセージの表示
    /// 内部でクリティカル・セクションに突入する可能性が有るため、通常は使用しないこと
    /// </summary>
    internal void ShowNaviErrorMessage()
    {
      // Uses the same function id pair as the dynamic-link stop calls in StopMonitor, and is not
      // wrapped, so exceptions propagate as is.
      m_monitorController.MMRandomDeviceShowNaviErrorMessage(m_dnaviFunctionId.Item1, m_dnaviFunctionId.Item2);
    }

    /// <summary>
    /// Forwards straight to the monitor controller with no error wrapping.
    /// </summary>
    internal void SetProgramNotSpecified()
    {
      m_monitorController.SetProgramNotSpecified();
    }
  }
}
