/*
 * Drives unit-diagnostics operations on a connected controller through two kinds of proxy. A
 * high-speed device read/write path runs a request handshake on a pair of devices. A communication
 * path reads work-device data to rebuild an FB call tree. GetUnitDiagnosticsDNavi picks the
 * navigator instance used for these proxies and for error reporting, depending on whether the
 * caller is on m_main's UI thread. GetFbCallTreeInfoList stores the call tree in
 * m_stFbCallTreeInfoList, and CheckBlockPasswordStatus and CheckPouVerifyCRC then walk that list
 * against the project's program, FB and FUN file elements.
 */
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Exception.Managed;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsModel {

      /// <summary>
      /// Runs a handshake on two devices. It reads bit szDeviceX, and only if that bit is 1 it
      /// writes szDeviceY to 0 and then to 1, reads szDeviceX again, and finally writes szDeviceY
      /// back to 0. It returns false when any of the first three transfers fails, or when szDeviceX
      /// still reads 1 after the request (a message is shown first). It returns true when szDeviceX
      /// was 0 at the start or has dropped to 0. The result of the final write is not checked.
      /// </summary>
      private bool DeleteCurrentErrorForLOnDevice(string szDeviceX, string szDeviceY, UnitErrorClearType iType)
      {
        bool bRetc = false;
        uint uiBitLength = 0;
        uint uiWordLength = 0;
        uint uiDWordLength = 0;
        uint uiQWordLength = 0;
        string szBitDevice = "";
        string szWordDevice = "";
        string szDWordDevice = "";
        string szQWordDevice = "";
        // One-element buffers: each transfer moves at most a single value, and only the slots
        // whose length is set to 1 take part.
        ushort[] usBitValue = new ushort[1];
        ushort[] usWordValue = new ushort[1];
        uint[] usDWordValue = new uint[1];
        ulong[] usQWordValue = new ulong[1];

        // high-speed communication
        // リフレッシュ要求フラグのリード
        uiBitLength = 1;
        // Only the bit length is 1, so this reads only szDeviceX; lErrorCheck is passed as 0 here
        // and in the later read.
        szBitDevice = szDeviceX;
        bRetc = DeviceRead(
            uiBitLength,
            uiWordLength,
            uiDWordLength,
            uiQWordLength,
            szBitDevice,
            szWordDevice,
            szDWordDevice,
            szQWordDevice,
            ref usBitValue,
            ref usWordValue,
            ref usDWordValue,
            ref usQWordValue,
            0);
        // DeviceRead has already shown the navigator's error message, so this method only reports
        // false.
        if (bRetc == false)
        {
          return false;
        }
        //--- リフレッシュ要求フラグを確認する ---
        if (usBitValue[0] == 0)
        {
          //--- リフレッシュ要求フラグがOFFの場合、何もしない ---
          return true;
        }
        // リフレッシュ要求フラグがONであれば、リフレッシュ要求を書き込む
        ////////////////////////////
        // リフレッシュ要求を書き込む1 - 送信

        // 変数クリア
        DeviceReadWriteDataClear(
            ref uiBitLength,
            ref uiWordLength,
            ref uiDWordLength,
            ref uiQWordLength,
            ref szBitDevice,
            ref szWordDevice,
            ref szDWordDevice,
            ref szQWordDevice,
            ref usBitValue,
            ref usWordValue,
            ref usDWordValue,
            ref usQWordValue);

        // リフレッシュ要求を書き込む
        if ((szDeviceY.Contains('G')))
        {
          // A Y name containing 'G' goes through the word slot. After the clear above the word
          // value is 0, so this first write puts 0 into szDeviceY.
          uiWordLength = 1;
          szWordDevice = szDeviceY;
        }
        else
        {
          // Any other Y name goes through the bit slot, and this first write likewise puts 0 into
          // it.
          uiBitLength = 1;
          szBitDevice = szDeviceY;
        }
        bRetc = DeviceWrite(
            uiBitLength,
            uiWordLength,
            uiDWordLength,
            uiQWordLength,
            szBitDevice,
            szWordDevice,
            szDWordDevice,
            szQWordDevice,
            usBitValue,
            usWordValue,
            usDWordValue,
            usQWordValue);
        if (bRetc == false)
        {
          return false;
        }
        ////////////////////////////
        // リフレッシュ要求を書き込む2 - 送信

        // リフレッシュ要求を書き込む
        if (szDeviceY.Contains('G'))
        {
          // The device name and length from the previous step are still set, so this second write
          // sends the same target with the value changed to 1.
          usWordValue[0] = 1;
        }
        else
        {
          usBitValue[0] = 1;
        }
        // If this write fails the method returns at once, so the reset write of 0 at the end is
        // not reached.
        bRetc = DeviceWrite(
            uiBitLength,
            uiWordLength,
            uiDWordLength,
            uiQWordLength,
            szBitDevice,
            szWordDevice,
            szDWordDevice,
            szQWordDevice,
            usBitValue,
            usWordValue,
            usDWordValue,
            usQWordValue);
        if (bRetc == false)
        {
          return false;
        }
        ////////////////////////////

        ////////////////////////////
        // リフレッシュ要求を書き込む3 - 受信
        // リフレッシュ要求フラグのリード
        // 変数クリア
        DeviceReadWriteDataClear(
            ref uiBitLength,
            ref uiWordLength,
            ref uiDWordLength,
            ref uiQWordLength,
            ref szBitDevice,
            ref szWordDevice,
            ref szDWordDevice,
            ref szQWordDevice,
            ref usBitValue,
            ref usWordValue,
            ref usDWordValue,
            ref usQWordValue);
        // high-speed communication
        // リフレッシュ要求フラグの読み込み
        uiBitLength = 1;
        // The clear also reset the bit length and device, so the read of szDeviceX is set up again
        // exactly as in the first read.
        szBitDevice = szDeviceX;
        bRetc = DeviceRead(
            uiBitLength,
            uiWordLength,
            uiDWordLength,
            uiQWordLength,
            szBitDevice,
            szWordDevice,
            szDWordDevice,
            szQWordDevice,
            ref usBitValue,
            ref usWordValue,
            ref usDWordValue,
            ref usQWordValue,
            0);
        if (bRetc == false)
        {
          return bRetc;
        }
        // 判定
        if (1 == usBitValue[0])
        {
          // メッセージを表示。
          MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000019)/*リフレッシュ要求タイムアウト*/, UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000002)/*ユニット診断*/, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          // szDeviceX still reads 1 after the request, so the message has been shown and false
          // will be returned; the reset write below still runs.
          bRetc = false;
        }
        else
        {
          // szDeviceX reads 0, so the request was taken and true is returned, whatever the reset
          // write below reports.
          bRetc = true;
        }
        ////////////////////////////
        // リフレッシュ要求を書き込む4 - 送信
        // 変数クリア
        DeviceReadWriteDataClear(
            ref uiBitLength,
            ref uiWordLength,
            ref uiDWordLength,
            ref uiQWordLength,
            ref szBitDevice,
            ref szWordDevice,
            ref szDWordDevice,
            ref szQWordDevice,
            ref usBitValue,
            ref usWordValue,
            ref usDWordValue,
            ref usQWordValue);

        // リフレッシュ要求を書き込む
        if (szDeviceY.Contains('G'))
        {
          // After this third clear all values are 0 again, so this sets up a write of 0 to
          // szDeviceY, undoing the earlier 1 on both the success path and the still-1 path.
          uiWordLength = 1;
          szWordDevice = szDeviceY;
        }
        else
        {
          uiBitLength = 1;
          szBitDevice = szDeviceY;
        }
        // The return value is ignored; bRetc keeps the outcome decided by the second X read.
        DeviceWrite(
            uiBitLength,
            uiWordLength,
            uiDWordLength,
            uiQWordLength,
            szBitDevice,
            szWordDevice,
            szDWordDevice,
            szQWordDevice,
            usBitValue,
            usWordValue,
            usDWordValue,
            usQWordValue);
        ////////////////////////////

        return bRetc;
      }

      /// <summary>
      /// Sets every length to 0, every device name to "" and element 0 of each value buffer to 0,
      /// so the next DeviceRead or DeviceWrite carries only what is set after the call. The arrays
      /// themselves are reset in place, not replaced, even though they are passed by ref.
      /// </summary>
      private void DeviceReadWriteDataClear(ref uint uiBitLength, ref uint uiWordLength, ref uint uiDWordLength, ref uint uiQWordLength, ref string szBitDevice, ref string szWordDevice, ref string szDWordDevice, ref string szQWordDevice, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] usDWordValue, ref ulong[] usQWordValue)
      {
        uiBitLength = 0;
        uiWordLength = 0;
        uiDWordLength = 0;
        uiQWordLength = 0;
        szBitDevice = "";
        szWordDevice = "";
        szDWordDevice = "";
        szQWordDevice = "";
        usBitValue[0] = 0;
        usWordValue[0] = 0;
        usDWordValue[0] = 0;
        usQWordValue[0] = 0;
      }

      /// <summary>
      /// Performs one high-speed read: it obtains a proxy, opens the read channel, runs the read
      /// into the ref buffers, then closes the channel and releases the proxy. Open and run each
      /// return 0 on success. Any nonzero result makes the method return false after the
      /// navigator's error message is shown.
      /// </summary>
      private bool DeviceRead(uint uiBitLength, uint uiWordLength, uint uiDWordLength, uint uiQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ref ushort[] usBitValue, ref ushort[] usWordValue, ref uint[] usDWordValue, ref ulong[] usQWordValue, int lErrorCheck)
      {
        IDNavi_PcHighSpeedOperationLiteProxy onlineOperation = null;
        bool bFunctionRetc = true;
        bool bErrorFlag = false;
        bool bReadOpenFlag = false;
        int lRetc = 0;
        uint uiErr = 0;

        // ハイスピードオープンライト用のプロキシを取得
        onlineOperation = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

        // With no proxy nothing is opened or released and no message is shown; only the return
        // value reports the failure.
        if (null == onlineOperation)
        {
          bFunctionRetc = false;
        }
        else
        {
          // 接続
          lRetc = onlineOperation.DeviceReadOpen();
          if (lRetc != 0)
          {
            bErrorFlag = true;
            bFunctionRetc = false;
          }
          else
          {
            // Marks that the channel opened, so it is closed below even if the read itself fails.
            bReadOpenFlag = true;

            // 読込
            lRetc = onlineOperation.DeviceReadRun(
                uiBitLength,
                uiWordLength,
                uiDWordLength,
                uiQWordLength,
                szBitDevice,
                szWordDevice,
                szDWordDevice,
                szQWordDevice,
                ref usBitValue,
                ref usWordValue,
                ref usDWordValue,
                ref usQWordValue,
                lErrorCheck);
            if (lRetc != 0)
            {
              bErrorFlag = true;
              bFunctionRetc = false;
            }
          }
        }

        // Only open or run failures set this flag, not a missing proxy; uiErr goes in as 0 and its
        // returned value is not used.
        if (bErrorFlag)
        {
          GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref uiErr);
        }
        // Close runs only after a successful open, and always before the proxy is released.
        if (true == bReadOpenFlag)
        {
          onlineOperation.DeviceReadClose();
        }
        // A proxy is obtained on every call, so each read goes through its own acquire, open,
        // close and release.
        if (null != onlineOperation)
        {
          // プロキシの解放
          onlineOperation.ReleasePCHighSpeedOperation();
        }
        return bFunctionRetc;
      }    // DeviceRead関数

      /// <summary>
      /// Write counterpart of DeviceRead, with the same sequence: get a proxy, open the write
      /// channel, and run the write from the value buffers. It shows the navigator error if open or
      /// run fails, closes the channel if it opened, and releases the proxy if one was obtained. It
      /// returns true only when both open and run returned 0.
      /// </summary>
      private bool DeviceWrite(uint uiBitLength, uint uiWordLength, uint uiDWordLength, uint uiQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDevice, ushort[] usBitValue, ushort[] usWordValue, uint[] usDWordValue, ulong[] usQWordValue)
      {
        IDNavi_PcHighSpeedOperationLiteProxy onlineOperation = null;
        bool bFunctionRetc = true;
        bool bErrorFlag = false;
        bool bReadOpenFlag = false;
        int lRetc = 0;
        uint uiErr = 0;

        // ハイスピードオープンライト用のプロキシを取得
        onlineOperation = GetUnitDiagnosticsDNavi().GetDNavi_PcHighSpeedOperationProxy();

        if (null == onlineOperation)
        {
          bFunctionRetc = false;
        }
        else
        {
          // 接続
          lRetc = onlineOperation.DeviceWriteOpen();
          if (lRetc != 0)
          {
            bErrorFlag = true;
            bFunctionRetc = false;
          }
          else
          {
            // Here bReadOpenFlag records that the write channel opened, so DeviceWriteClose runs
            // below.
            bReadOpenFlag = true;

            // 書き込み
            lRetc = onlineOperation.DeviceWriteRun(
                uiBitLength,
                uiWordLength,
                uiDWordLength,
                uiQWordLength,
                szBitDevice,
                szWordDevice,
                szDWordDevice,
                szQWordDevice,
                usBitValue,
                usWordValue,
                usDWordValue,
                usQWordValue);
            if (lRetc != 0)
            {
              bErrorFlag = true;
              bFunctionRetc = false;
            }
          }
        }

        if (bErrorFlag)
        {
          GetUnitDiagnosticsDNavi().ShowNaviErrorMessage(ref uiErr);
        }
        if (true == bReadOpenFlag)
        {
          onlineOperation.DeviceWriteClose();
        }
        if (null != onlineOperation)
        {
          // プロキシの解放
          onlineOperation.ReleasePCHighSpeedOperation();
        }
        return bFunctionRetc;
      }    // DeviceWrite関数

      public bool IsErrorClearOnDevice()
      {
        // Lシリーズかつ対応ユニットの場合のみエラークリア可能
        bool bRetc = false;
        // True only for series L with m_szUnitName as a key of m_dicLUnitNamePossible; any other
        // series, or an L unit not listed, gives false.
        if (m_iProfileTargetSeries == ProfileSeries_L && m_dicLUnitNamePossible.ContainsKey(m_szUnitName))
        {
          bRetc = true;
        }
        return bRetc;
      }

      /// <summary>
      /// Obtains and initializes a controller on each call, asks whether the unit at iIONo supports
      /// clearing with mode 1, and returns the code that query writes to lRetc. The code from
      /// Initialize is overwritten without being checked.
      /// </summary>
      public int IsSuportClearErrorOfIntelligent(int iIONo)
      {
        int lRetc = 0;
        ISystemMonitorController oSystemMonitorController;
        new ServiceProvider().ProvideService<ISystemMonitorController>(out oSystemMonitorController);
        oSystemMonitorController.Initialize(out lRetc);
        // Mode 1 pairs with ClearErrorOfIntelligent; the history methods below pass mode 2 to the
        // same two controller calls.
        oSystemMonitorController.IsSuportClearErrorOfIntelligent(iIONo, 1, out lRetc);
        return lRetc;
      }

      public bool ClearErrorOfIntelligent(int iIONo)
      {
        int lRetc = 0;
        ISystemMonitorController oSystemMonitorController;
        new ServiceProvider().ProvideService<ISystemMonitorController>(out oSystemMonitorController);
        oSystemMonitorController.Initialize(out lRetc);
        // Returns the controller's bool; the out code is discarded.
        return oSystemMonitorController.ClearErrorOfIntelligent(iIONo, 1, out lRetc);
      }

      public int IsSuportClearErrorHistoryOfIntelligent(int iIONo)
      {
        int lRetc = 0;
        ISystemMonitorController oSystemMonitorController;
        new ServiceProvider().ProvideService<ISystemMonitorController>(out oSystemMonitorController);
        oSystemMonitorController.Initialize(out lRetc);
        // Same query as IsSuportClearErrorOfIntelligent, but with mode 2, the mode used by
        // ClearErrorHistoryOfIntelligent.
        oSystemMonitorController.IsSuportClearErrorOfIntelligent(iIONo, 2, out lRetc);
        return lRetc;
      }

      public bool ClearErrorHistoryOfIntelligent(int iIONo)
      {
        int lRetc = 0;
        ISystemMonitorController oSystemMonitorController;
        new ServiceProvider().ProvideService<ISystemMonitorController>(out oSystemMonitorController);
        oSystemMonitorController.Initialize(out lRetc);
        // Mode-2 clear; as in ClearErrorOfIntelligent, only the bool is returned.
        return oSystemMonitorController.ClearErrorOfIntelligent(iIONo, 2, out lRetc);
      }

      //--- E/Q Special ---
      // NaviLite取得
      private IDNaviLiteProxy GetUnitDiagnosticsDNavi()
      {
        // Stays null when the selected field is null, so any caller that dereferences the result
        // needs that field set.
        IDNaviLiteProxy rccDNavi = null;
        // InvokeRequired is true when the calling thread did not create m_main's handle; those
        // callers get m_IDNaviSub. The UI thread, or any caller when m_main is null, gets
        // m_IDNavi.
        if (m_main != null && m_main.InvokeRequired)
        {
          // Controlのハンドルが存在し、別スレッドから呼び出した場合
          if (null != m_IDNaviSub)
            rccDNavi = m_IDNaviSub;
        }
        else
        {
          if (null != m_IDNavi)
            rccDNavi = m_IDNavi;
        }
        return rccDNavi;
      }
      //--- E/Q Special ---
      //--- L Profile ---
      internal void SetLocalCpuNo(int iSlotNo, int iCpuNo, uint uiIO)
      {
        // The same lock guards GetLocalCpuNo, so slot, CPU number and IO are written and read
        // together as one triple across threads.
        lock (m_syncCPUInfoObj)
        {
          m_iLocalSlotNo = iSlotNo;
          m_iLocalCpuNo = iCpuNo;
          m_uiLocalIO = uiIO;
        }
      }
      internal void GetLocalCpuNo(out int iSlotNo, out int iCpuNo, out uint uiIO)
      {
        lock (m_syncCPUInfoObj)
        {
          iSlotNo = m_iLocalSlotNo;
          iCpuNo = m_iLocalCpuNo;
          uiIO = m_uiLocalIO;
        }
      }

      /// <summary>
      /// Appends a POU name to the message line that mentions the FB number. It cuts the extension
      /// (FB_FILE_EXTENSION, else ".SPB") from the file name, then finds the POU whose FB/FUN
      /// number equals JumpInfo.iFBNo in the project file of that name. DispMsg is left unchanged
      /// when the name is empty, has neither extension, or no POU is found.
      /// </summary>
      private void _LocalAppendPouName(ref stProfileJumpInfo JumpInfo, ref string DispMsg)
      {
        if (string.IsNullOrEmpty(JumpInfo.szFileName))
        {
          return;
        }

        // IndexOf finds the first occurrence and Remove keeps everything before it, so "ABC.SPB"
        // becomes "ABC".
        int extIndex = JumpInfo.szFileName.IndexOf(FB_FILE_EXTENSION);
        if (-1 == extIndex)
        {
          extIndex = JumpInfo.szFileName.IndexOf(".SPB");
          if (-1 == extIndex)
          {
            return;
          }
        }

        string FileName = JumpInfo.szFileName.Remove(extIndex);

        IElement FbFunPou = null;
        if (!_LocalGetPouElement(FileName, JumpInfo.iFBNo, out FbFunPou))
        {
          return;
        }

        // Example: "Error\nFB No. 5" with POU "Motor" becomes "Error\nFB No. 5 (Motor)". Only the
        // first matching line changes; with no match the rejoined text equals the original.
        string[] splitMsg = DispMsg.Split('\n');
        for (int i = 0; i < splitMsg.Length; ++i)
        {
          if (-1 != splitMsg[i].IndexOf("FB No."))
          {
            splitMsg[i] += " (" + FbFunPou.Name + ")";
            break;
          }
        }

        DispMsg = String.Join("\n", splitMsg);
      }

      /// <summary>
      /// Finds the file element named FileName, then the first POU under it whose FbFunNumber
      /// equals FbNo. It returns true only when such a POU is found. A NullReferenceException
      /// during the search is caught and treated as not found.
      /// </summary>
      private bool _LocalGetPouElement(string FileName, int FbNo, out IElement FbFunPou)
      {
        bool Result = true;
        FbFunPou = null;
        try
        {
          IElement FbFunFile = null;
          // Result starts true, so &= takes the file lookup's result; an unknown file returns at
          // once with FbFunPou null.
          Result &= _LocalGetFileElement(FileName, out FbFunFile);
          if (!Result) { return Result; }

          foreach (IElement Element in FbFunFile.FindDescendants(Project.Types.Pou))
          {
            IPou Pou = Element as IPou;
            if (null != Pou)
            {
              // Descendants that are not IPou are skipped, and the first match ends the loop, so
              // duplicate numbers resolve to the earliest element FindDescendants returns.
              if (FbNo == Pou.FbFunNumber)
              {
                FbFunPou = Element as IPou;
                break;
              }
            }
          }
        }
        catch (NullReferenceException)
        {
          FbFunPou = null;
        }

        // A search that matched nothing also gives false, even when no exception occurred.
        Result &= (null != FbFunPou);
        return Result;
      }

      /// <summary>
      /// Looks up an FB or FUN file by name in the "Project" root, comparing names lowercased in
      /// the current culture, so "Abc" matches "ABC". FB files are checked before FUN files and the
      /// first match wins. A NullReferenceException is caught and reported as not found.
      /// </summary>
      private bool _LocalGetFileElement(string FileName, out IElement FbFunFile)
      {
        bool Result = true;
        FbFunFile = null;
        try
        {
          IRoot root = new EntityProvider().FindRoot("Project");
          string Name = FileName.ToLower(GXW3CultureInfo.CurrentCulture);
          IElement[] fbFiles = root.FindDescendants(Project.Types.FbFile);
          IElement[] funFiles = root.FindDescendants(Project.Types.FunFile);

          foreach (IElement Element in fbFiles.Concat(funFiles).ToArray())
          {
            if (Name == Element.Name.ToLower(GXW3CultureInfo.CurrentCulture))
            {
              FbFunFile = Element;
              break;
            }
          }
        }
        catch (NullReferenceException)
        {
          FbFunFile = null;
        }

        Result &= (null != FbFunFile);
        return Result;
      }
      //--- L Profile ---

      private int ShowNaviErrorMessageMainthread()
      {
        // Reports the navigator's last error. In open-IF hidden mode it fetches the error code and
        // passes it to SetErrorCodeOpenIF, but only when the fetch returned 0. Otherwise it
        // fetches the message text and shows it in a message box. The return value is the code
        // from whichever navigator call ran.
        string szErrorMessage = "";
        uint uiErrorClass = 0;
        int lRetc = 0;

        if (IsOpenIFHiddenMode())
        {
          uint m_uiresuleCode = 0;

          lRetc = GetUnitDiagnosticsDNavi().GetCorrESError(ref m_uiresuleCode);
          if (lRetc == 0)
          {
            SetErrorCodeOpenIF(m_uiresuleCode);
          }
        }
        else
        {
          lRetc = GetUnitDiagnosticsDNavi().GetNaviErrorMessage(ref szErrorMessage, ref uiErrorClass);
          // An empty message text means no box is shown; lRetc is still returned.
          if ("" != szErrorMessage)
          {
            if (null != m_main)
            {
              // Invoke runs the dialog on the thread that owns m_main's handle and blocks the
              // calling thread until the dialog closes, so worker-thread callers still show the
              // box on the UI thread.
              m_main.Invoke(new MethodInvoker(
                          delegate()
                          {
                            MessageBox.Show(szErrorMessage, UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000002)/*ユニット診断*/, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                          }));
            }
            else
            {
              // Without m_main the box is shown directly on the calling thread.
              MessageBox.Show(szErrorMessage, UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)3000002)/*ユニット診断*/, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
          }
        }
        return lRetc;
      }

      //=== E/Q,FX専用 ユニット診断画面W ===
      /// <summary>
      /// ブロックパスワード　ロック状態確認
      /// </summary>
      public bool CheckBlockPasswordStatus(ref string szErrorPouName)
      {
        // Resolves each entry of m_stFbCallTreeInfoList to its POU and returns false if any entry
        // cannot be resolved or any POU is block-password locked. The names of locked POUs collect
        // in szErrorPouName, each on a new line. An unresolved entry stops the walk and empties
        // szErrorPouName, even of names already gathered.
        bool bRetc = true;
        szErrorPouName = string.Empty;

        // PRG File
        IRoot root = new EntityProvider().FindRoot("Project");
        
        IElement[] arPrgFiles = root.FindDescendants(Project.Types.ProgramFile,false);
        IElement[] arFBFiles = root.FindDescendants(Project.Types.FbFile, false);
        IElement[] arFunFiles = root.FindDescendants(Project.Types.FunFile, false);

        // FB and FUN files are searched as one array, FB files first, because the FB-number search
        // below does not tell the two kinds apart.
        IElement[] fbFunFiles = arFBFiles.Concat(arFunFiles).ToArray();

        int count = 0;
        for (int callTreeNo = 0; callTreeNo < m_stFbCallTreeInfoList.Count; callTreeNo++)
        {
          IPou retPou = null;
          // File names decoded by SetProgramPosInfoInFbCallInfo end in a '\0' character, which is
          // stripped here before comparing.
          string szFileName = m_stFbCallTreeInfoList[callTreeNo].stProgramPosInfo.szFileName.Replace("\0", string.Empty);
          string FullFileName = szFileName;
          // The base name is everything before the first '.', so "MAIN.PRG" gives "MAIN"; a name
          // without '.' makes IndexOf return -1, and Substring then throws.
          int FileNameIndex = szFileName.IndexOf(".");
          FullFileName = szFileName.Substring(0, FileNameIndex);

          // FB file entries are matched by FB number within the file; all other entries by
          // instance path within a program file.
          if (IsFBFileName(szFileName))
          {
            retPou = SearchTargetPouElementAtFBNo(FullFileName, m_stFbCallTreeInfoList[callTreeNo].stProgramPosInfo.iFBNo, fbFunFiles);
          }
          else
          {
            retPou = SearchTargetPouElementAtName(FullFileName, m_stFbCallTreeInfoList[callTreeNo].szInstancePath, arPrgFiles);
          }

          if (null == retPou)
          {
            szErrorPouName = string.Empty;
            bRetc = false;
            break;
          }

          //ロック状態の場合はbRet == false;
          if (retPou.GetBlockPasswordLockStateFlag())
          {
            bRetc = false;
            // Five locked POUs are named; a sixth adds the over-length message and stops the walk.
            // With seven locked POUs, the result is five "\nName" parts followed by "\n" and that
            // message.
            if (count >= 5)
            {
              //表示が長くなりすぎるためメッセージ表示で止める
              szErrorPouName += "\n" + UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_PROJECTPATH_OVER);
              break;
            }
            else
            {
              szErrorPouName += "\n" + retPou.Name;
              count++;
            }
          }
        }
        // An empty call tree list returns true with an empty name.
        return bRetc;
      }

      /// <summary>
      /// ベリファイチェックCRC 確認
      /// </summary>
      public bool CheckPouVerifyCRC()
      {
        // Compares the project with the CRCs the controller reported for the call tree. For each
        // distinct file in m_stFbCallTreeInfoList, it builds that file's PLC-format data, extracts
        // a CRC64 and compares it with the entry's ulCrc64. It returns false on the first mismatch
        // or when no data was produced, including when the file is not in the project. Otherwise,
        // and for an empty list, it returns true.
        bool bRetc = true;
        // Names of files already matched; a later entry for the same file is skipped even if its
        // ulCrc64 differs.
        List<string> clist = new List<string>();
        ServiceProvider sp = new ServiceProvider();
        IPLCFormatController plcFormatController = null;
        sp.ProvideService<IPLCFormatController>(out plcFormatController);
        // PRG File
        IRoot root = new EntityProvider().FindRoot("Project");

        IElement[] arPrgFiles = root.FindDescendants(Project.Types.ProgramFile, false);
        IElement[] arFBFiles = root.FindDescendants(Project.Types.FbFile, false);
        IElement[] arFunFiles = root.FindDescendants(Project.Types.FunFile, false);

        IElement[] fbFunFiles = arFBFiles.Concat(arFunFiles).ToArray();

        for (int callTreeNo = 0; callTreeNo < m_stFbCallTreeInfoList.Count; callTreeNo++)
        {
          IElement retPou = null;
          List<byte> getCRCValueList = new List<byte>();
          // Same '\0' stripping and first-'.' split as in CheckBlockPasswordStatus; clist keeps
          // the stripped name with its extension.
          string szFileName = m_stFbCallTreeInfoList[callTreeNo].stProgramPosInfo.szFileName.Replace("\0", string.Empty);
          string FullFileName = szFileName;
          int FileNameIndex = szFileName.IndexOf(".");
          FullFileName = szFileName.Substring(0, FileNameIndex);

          if (!clist.Contains(szFileName))
          {
            if (IsFBFileName(szFileName))
            {
              // An unknown file leaves getCRCValueList empty, and an empty list fails the check
              // below.
              retPou = SearchTargetFileElementAtName(FullFileName, fbFunFiles);

              if (null != retPou)
              {
                // Fills getCRCValueList with the file's PLC-format bytes; the program-file branch
                // passes the same "Program.qpg" and false arguments.
                plcFormatController.GetPLCData_FBFile(retPou.ElemId, "Program.qpg", getCRCValueList, false);
              }              
            }
            else
            {
              retPou = SearchTargetFileElementAtName(FullFileName, arPrgFiles);

              if (null != retPou)
              {
                plcFormatController.GetPLCData_Program(retPou.ElemId, "Program.qpg", getCRCValueList, false);
              }              
            }

            if (0 < getCRCValueList.Count)
            {
              // This value must equal the CRC that GetFbCallTreeInfoList assembled from four
              // device words.
              if (ExtractionCRC64AtFileData(getCRCValueList) != m_stFbCallTreeInfoList[callTreeNo].ulCrc64)           
              {
                bRetc = false;
                break;
              }
              else
              {
                clist.Add(szFileName);
              }
            }
            else
            {
              bRetc = false;
              break;
            }
          }
        }
        return bRetc;
      }  //CheckPouVerifyCRC() 

      #region FBインスタンス情報解析関数

      /// <summary>
      /// FBCallツリー情報の取得
      /// </summary>
      /// <param name="uiRowIndex"></param>
      /// <param name="stFbCallTreeInfoList"></param>
      /// <returns></returns>
      public FbCallTreeInfoRetrun GetFbCallTreeInfoList(uint uiRowIndex, ref List<stFbCallInfo> stFbCallTreeInfoList)
      {
        // Reads the FB call tree for one diagnostics row from work device WORK_DEVICE_INFO_NO113
        // and appends the decoded entries to m_stFbCallTreeInfoList, which is not cleared here. A
        // 3-word header gives the format version (word 0, at most 1) and a mask of rows that have
        // a tree (word 2). The row's 2770-word block then gives one error-cause entry and up to 32
        // instance entries. Communication failures map through
        // CheckCommunicationErrorForFbCallTree.
        FbCallTreeInfoRetrun fbCallTreeInfoRetrun = FbCallTreeInfoRetrun.Success;
        IDNavi_PcCommOperationLiteProxy onlineOperation = null;
        int iRetc = 0;
        int iReceptionCount = 0;
        uint uiLastCompositeErrorCode = 0;
        int iProgPos = 0;
        int iTopLeft = 0;
        int tmpDistinction = 0;
        int tmpInstanceMsgCount = 0;

        // 通信用のプロキシを取得
        onlineOperation = GetUnitDiagnosticsDNavi().GetDNavi_PcCommOperationProxy();
        //ワークデバイスによってFBCallツリー情報を取得する
        ResetMMErrorFilter();
        // The header is 3 words at offset 0, since iProgPos is still 0.
        iReceptionCount = 3;

        ushort[] usWorkData = new ushort[iReceptionCount];
        iRetc = onlineOperation.WorkDeviceRead(WORK_DEVICE_INFO_NO113, iProgPos, ref iReceptionCount, ref usWorkData);
        if (iRetc == 0)
        {
          ushort usVersion = usWorkData[0];   //バージョン

          if (1 < usVersion)
          {
            //バージョンエラー
            fbCallTreeInfoRetrun = FbCallTreeInfoRetrun.VersionError;
          }
          else
          {
            ushort usFbCallTreeInfo = usWorkData[2];

            // Row 3 tests mask 1<<3 = 8, so a word of 0x000A (bits 1 and 3) means only rows 1 and
            // 3 have trees. This result and the version error leave iRetc at 0, so the
            // communication-error branch below does not apply to them.
            if ((usFbCallTreeInfo & (1 << (ushort)uiRowIndex)) == 0)
            {
              //FBCallツリー情報なし
              fbCallTreeInfoRetrun = FbCallTreeInfoRetrun.NoFbCallTreeInfo;
            }
            else
            {

              // 行ごとに固定長で位置を計算
              iProgPos = 4 + (2770 * (int)uiRowIndex);

              // FBCallツリー情報のリード ワード数:2770ワード
              iReceptionCount = (2770);

              // Blocks have a fixed size after the 4-word header: row 0 starts at word 4, row 2 at
              // 4 + 2770*2 = 5544.
              ushort[] usData = new ushort[iReceptionCount];
              iRetc = onlineOperation.WorkDeviceRead(WORK_DEVICE_INFO_NO113, iProgPos, ref iReceptionCount, ref usData);
              if (iRetc == 0)
              {
                //FBCallツリー情報FBインスタンス本体
                stFbCallInfo stFbCallInfo = new stFbCallInfo();

                iTopLeft = 0;
                // The four CRC words are combined lowest first: 0x1111, 0x2222, 0x3333 and 0x4444
                // give 0x4444333322221111.
                stFbCallInfo.ulCrc64 = usData[iTopLeft];
                stFbCallInfo.ulCrc64 = stFbCallInfo.ulCrc64 + ((UInt64)usData[iTopLeft + 1] << 16);
                stFbCallInfo.ulCrc64 = stFbCallInfo.ulCrc64 + ((UInt64)usData[iTopLeft + 2] << 32);
                stFbCallInfo.ulCrc64 = stFbCallInfo.ulCrc64 + ((UInt64)usData[iTopLeft + 3] << 48);
                //プログラム位置情報
                SetProgramPosInfoInFbCallInfo(usData, 4, ref stFbCallInfo);
                // Marks the error-cause entry with type -1. Its position record starts at block
                // word 4, so its characteristic word is word 5 and its file name begins at word
                // 15.
                stFbCallInfo.iFbType = -1;
                stFbCallInfo.bErrorCauseFlag = true;
                //SlibFbFileはFBCallTreeWindowには表示させない
                if (!stFbCallInfo.stProgramPosInfo.szFileName.ToUpper(GXW3CultureInfo.CurrentCulture).Contains(SLIBFBFILE_NAME.ToUpper(GXW3CultureInfo.CurrentCulture)))
                {
                  // An entry whose file name contains SLIBFBFILE_NAME (compared in upper case) is
                  // left out, but the instance slots after it are still read.
                  m_stFbCallTreeInfoList.Add(stFbCallInfo);
                }
                //FBインスタンス情報の数
                tmpDistinction = 81;
                tmpInstanceMsgCount = usData[tmpDistinction];
                // The count at word 81 is capped at 32, the number of 84-word slots that fit: slot
                // 31 starts at 82 + 84*31 = 2686, and its last word, 2769, is the last word of the
                // block.
                if (32 >= tmpInstanceMsgCount)
                {
                  iTopLeft = tmpInstanceMsgCount;
                }
                else
                {
                  iTopLeft = 32;
                }

                for (int i = 0; i < iTopLeft; i++)
                {
                  //一行ずつFBCallツリー必要情報の取得
                  tmpDistinction = (82 + (84 * i));
                  // Slot layout from topLeft: type at +0, CRC at +1..+4, position record at +5, FB
                  // call instruction at +81, label offset at +82 (low) and +83 (high). For i = 1,
                  // topLeft is 166.
                  int topLeft = tmpDistinction;

                  //区別情報
                  tmpDistinction = topLeft;
                  int tmpMsgsgType = usData[tmpDistinction];

                  if (1 == tmpMsgsgType)
                  {
                    //情報なし
                    break;
                  }
                  else
                  {
                    // Type 1 means an empty slot and has already ended the loop, even if the count
                    // listed more slots.
                    stFbCallInfo stFbInstanceInfoDispdata = new stFbCallInfo();

                    stFbInstanceInfoDispdata.iFbType = tmpMsgsgType;

                    tmpDistinction = topLeft + 1;
                    stFbInstanceInfoDispdata.ulCrc64 = usData[tmpDistinction];
                    stFbInstanceInfoDispdata.ulCrc64 = stFbInstanceInfoDispdata.ulCrc64 + ((UInt64)usData[tmpDistinction + 1] << 16);
                    stFbInstanceInfoDispdata.ulCrc64 = stFbInstanceInfoDispdata.ulCrc64 + ((UInt64)usData[tmpDistinction + 2] << 32);
                    stFbInstanceInfoDispdata.ulCrc64 = stFbInstanceInfoDispdata.ulCrc64 + ((UInt64)usData[tmpDistinction + 3] << 48);

                    //プログラム位置情報
                    tmpDistinction = topLeft + 5;
                    SetProgramPosInfoInFbCallInfo(usData, tmpDistinction, ref stFbInstanceInfoDispdata);

                    //FB呼び命令
                    tmpDistinction = topLeft + 81;
                    stFbInstanceInfoDispdata.usFbInstanceInfo = usData[tmpDistinction];

                    tmpDistinction = topLeft + 82;
                    //LOFFSET
                    stFbInstanceInfoDispdata.uiLabelOffset = usData[tmpDistinction];
                    // Label offset example: words 0x0010 and 0x0002 give 0x00020010.
                    stFbInstanceInfoDispdata.uiLabelOffset = stFbInstanceInfoDispdata.uiLabelOffset + ((uint)usData[tmpDistinction + 1] << 16);

                    stFbInstanceInfoDispdata.bErrorCauseFlag = false;

                    string tmpFileName = stFbInstanceInfoDispdata.stProgramPosInfo.szFileName;
                    m_stFbCallTreeInfoList.Add(stFbInstanceInfoDispdata);

                    //FBの場合は次の行の情報を検索
                    if (!IsFBFileName(tmpFileName))
                    {
                      // The chain is followed only through FB files: the first entry whose file is
                      // not an FB file is still added, then the walk stops.
                      break;
                    }
                  }
                }
                //--- 現在のFBCallツリー情報のインスタンスパスを解析 ---
                if (!GetFbInstanceNameOfFbCallTreeInfo())
                {
                  // The caller's list keeps whatever it held when instance names can't be
                  // resolved, and Fail is returned.
                  ClearFbCallTreeInfoList();
                  fbCallTreeInfoRetrun = FbCallTreeInfoRetrun.Fail;
                }
                else
                {
                  // The caller gets a new list of the current entries, so later adds to or
                  // removals from m_stFbCallTreeInfoList don't change it.
                  stFbCallTreeInfoList = new List<stFbCallInfo>(m_stFbCallTreeInfoList);
                  fbCallTreeInfoRetrun = FbCallTreeInfoRetrun.Success;
                }
              }
            }
          }
        }

        // Nonzero only when one of the two WorkDeviceRead calls failed; a composite error code
        // that CheckCommunicationErrorForFbCallTree does not recognize gives Fail.
        if (iRetc != 0)
        {
          GetUnitDiagnosticsDNavi().GetLastCompositeErrorCode(ref uiLastCompositeErrorCode);
          FbCallTreeInfoRetrun comResult = FbCallTreeInfoRetrun.Success;

          if (CheckCommunicationErrorForFbCallTree(uiLastCompositeErrorCode, ref comResult))
          {
            fbCallTreeInfoRetrun = comResult;
          }
          else
          {
            fbCallTreeInfoRetrun = FbCallTreeInfoRetrun.Fail;
          }
        }
        return fbCallTreeInfoRetrun;
      }
      #endregion

      /// <summary>
      /// プログラム位置情報格納
      /// </summary>
      /// <param name="usData"></param>
      /// <param name="iBaseProgPos"></param>
      /// <param name="stFbCallInfo"></param>
      private void SetProgramPosInfoInFbCallInfo(ushort[] usData, int iBaseProgPos, ref stFbCallInfo stFbCallInfo)
      {
        // Decodes one program-position record at iBaseProgPos into stFbCallInfo.stProgramPosInfo.
        // Word +1 is a mask: bits 0x0004, 0x0008 and 0x0010 govern the SFC step number, the SFC
        // transition number and bStepNoFlag. 32-bit numbers are stored as a low word then a high
        // word. A null buffer leaves stFbCallInfo untouched.
        if (usData == null)
        {
          return;
        }
        int iPosition = 0;

        //特性情報
        iPosition = iBaseProgPos + 1;
        ushort usCharacteristic = usData[iPosition];

        iPosition = iBaseProgPos + 3;
        // The block number at +3 is read whatever the mask says; word +2 is not read.
        stFbCallInfo.stProgramPosInfo.iBlockNo = usData[iPosition];   //ブロック番号
        //SFCステップ番号
        if ((usCharacteristic & 0x0004) != 0)
        {
          iPosition = iBaseProgPos + 4;

          stFbCallInfo.stProgramPosInfo.iSfcStepNo = usData[iPosition];
          // Low word first: 0x0005 and 0x0001 give 0x00010005 = 65541.
          stFbCallInfo.stProgramPosInfo.iSfcStepNo += (int)(usData[iPosition + 1] << 16);
        }
        else
        {
          // -1 stands for a step number the record does not carry; the transition number below
          // uses -1 the same way.
          stFbCallInfo.stProgramPosInfo.iSfcStepNo = -1;
        }

        //SFCトランジション番号
        if ((usCharacteristic & 0x0008) != 0)
        {
          iPosition = iBaseProgPos + 6;

          stFbCallInfo.stProgramPosInfo.iSfcTransitionNo = usData[iPosition]; //SFCトランジション番号
          stFbCallInfo.stProgramPosInfo.iSfcTransitionNo += (int)(usData[iPosition + 1] << 16);
        }
        else
        {
          stFbCallInfo.stProgramPosInfo.iSfcTransitionNo = -1;
        }

        // The step number at +8/+9 is always stored; bit 0x0010 only sets bStepNoFlag.
        iPosition = iBaseProgPos + 8;
        stFbCallInfo.stProgramPosInfo.iStepNo = usData[iPosition];    //ステップ番号
        stFbCallInfo.stProgramPosInfo.iStepNo += (int)(usData[iPosition + 1] << 16);

        if ((usCharacteristic & 0x0010) == 0)
        {
          stFbCallInfo.stProgramPosInfo.bStepNoFlag = false;
        }
        else
        {
          stFbCallInfo.stProgramPosInfo.bStepNoFlag = true;
        }

        iPosition = iBaseProgPos + 10;
        stFbCallInfo.stProgramPosInfo.iFBNo = usData[iPosition];  //FB番号

        string tmpStr = "";
        // The file name takes one character per word, starting at +11.
        iPosition = iBaseProgPos + 11;
        ushort tmpCharValue = 0;
        // The loop appends each character before testing it, so the terminating '\0' stays in the
        // name: the words 'A', 'B', 0 give "AB\0". Callers remove "\0" before comparing names.
        do
        {
          tmpCharValue = usData[iPosition];
          tmpStr += ((char)tmpCharValue).ToString();
          iPosition++;
        } while (tmpCharValue != 0);
        stFbCallInfo.stProgramPosInfo.szFileName = tmpStr;
      }
      //=== E/Q,FX専用 ユニット診断画面W ===

		}
}
