/*
 * Decodes a unit's error-history byte block into display rows and wraps the DNavi proxy calls that
 * the unit diagnostics dialog makes while online. AnalysisUnitDiagError reads 16 fixed 24-byte
 * error records and, unless told not to, the variable detail blocks that follow them. It turns
 * each record with a nonzero status into a stDispError with detail strings, a timestamp and a
 * device tooltip, then stores the rows in m_stDispErrorList in reverse slot order. CheckConnect
 * fills m_CpuExArea2Info through NeoWhoAreYou, and GetCpuNo later reads that value to decide
 * whether to query duplex CPU status. The other methods identify the connected unit, read the CPU
 * clock and open or start random device monitoring, mostly releasing each proxy they obtain before
 * returning.
 */
using System;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
  public partial class UnitdiagnosticsModel
  {
    /// <summary>
    /// Returns true in every case; the result is the contents of m_stDispErrorList. With bForceDisp
    /// set, only the fixed records are decoded and no detail block is read. Otherwise the detail
    /// blocks after the records are parsed too. Parsing stops quietly at the first block that would
    /// run past the end of bDataArray, and the records decoded up to that point are still shown.
    /// </summary>
    public bool AnalysisUnitDiagError(byte[] bDataArray, bool bForceDisp)
    {
      int iCntArray = 0;
      int iCntError = 0;
      ushort usTemp = 0;
      // One slot per error record. Any field that the parse below does not reach keeps its initial
      // value, and the display loop treats a zero status, a zero detail count or a null data list
      // as nothing to show.
      UnitdiagnosticsModel.stErrorInfoInCPU[] stErrInfo = new UnitdiagnosticsModel.stErrorInfoInCPU[16];
      // The list is cleared before parsing, so input shorter than one full block of records leaves
      // the list empty rather than holding the previous rows.
      this.m_stDispErrorList.Clear();
      List<UnitdiagnosticsModel.stDispError> stTempDispErrorList = new List<UnitdiagnosticsModel.stDispError>();
      IHWInfoProvider service;
      new ServiceProvider().ProvideService<IHWInfoProvider>(out service);
      // iRetSupport picks the timestamp decoding and the way the POU name is found further down.
      int iRetSupport = service.GetSupportInfo(1UL, 27600UL);
      IRoot project = (IRoot) null;
      // The project root is used only by the POU name search below. The provider is disposed as
      // soon as the root has been fetched.
      using (EntityProvider entityProvider = new EntityProvider())
        project = entityProvider.FindRoot("Project");
      // This acts as an if rather than a loop, because both paths through the body end in a break.
      // 390 bytes are a 6-byte header plus 16 records of 24 bytes; anything shorter skips the
      // parse entirely.
      while (UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 6 + 16 * 24))
      {
        // The 6-byte header is skipped unread.
        iCntArray += 6;
        for (iCntError = 0; iCntError < 16; ++iCntError)
        {
          // Every 16-bit field in the record is little-endian, low byte first. For example, bytes
          // 0x34 then 0x12 give 0x0034 + (0x12 << 8) = 0x1234.
          stErrInfo[iCntError].usEndFlag = (ushort) bDataArray[iCntArray];
          ++iCntArray;
          usTemp = (ushort) bDataArray[iCntArray];
          usTemp <<= 8;
          stErrInfo[iCntError].usEndFlag += usTemp;
          ++iCntArray;
          stErrInfo[iCntError].usErrorNo = (ushort) bDataArray[iCntArray];
          ++iCntArray;
          usTemp = (ushort) bDataArray[iCntArray];
          usTemp <<= 8;
          stErrInfo[iCntError].usErrorNo += usTemp;
          ++iCntArray;
          stErrInfo[iCntError].usErrorStatus = (ushort) bDataArray[iCntArray];
          ++iCntArray;
          usTemp = (ushort) bDataArray[iCntArray];
          usTemp <<= 8;
          stErrInfo[iCntError].usErrorStatus += usTemp;
          ++iCntArray;
          stErrInfo[iCntError].bTimeZoneFlag = bDataArray[iCntArray];
          ++iCntArray;
          // One byte between the time zone flag and the low year byte is skipped.
          ++iCntArray;
          stErrInfo[iCntError].bYearLow = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bMonth = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bDay = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bHour = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bMinutes = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bSecond = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bWeek = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bYearHigh = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bMSecHigh = bDataArray[iCntArray];
          ++iCntArray;
          stErrInfo[iCntError].bMSecLow = bDataArray[iCntArray];
          ++iCntArray;
          // Two more bytes are skipped here. The record so far is 2+2+2+1+1+10+2 = 20 bytes, and
          // the detail size and start flag make it 24.
          iCntArray += 2;
          stErrInfo[iCntError].usDetailSize = (ushort) bDataArray[iCntArray];
          ++iCntArray;
          usTemp = (ushort) bDataArray[iCntArray];
          usTemp <<= 8;
          stErrInfo[iCntError].usDetailSize += usTemp;
          ++iCntArray;
          stErrInfo[iCntError].usStartFlag = (ushort) bDataArray[iCntArray];
          ++iCntArray;
          usTemp = (ushort) bDataArray[iCntArray];
          usTemp <<= 8;
          stErrInfo[iCntError].usStartFlag += usTemp;
          ++iCntArray;
        }
        // With bForceDisp false, the detail blocks are read in slot order. With it true,
        // usDetailNum stays at its initial value for every slot, so the display loop adds no
        // detail strings or titles.
        if (!bForceDisp)
        {
          for (iCntError = 0; iCntError < 16; ++iCntError)
          {
            // Only a slot with a nonzero error number, a nonzero status and at least one byte left
            // owns a detail block. When m_iRetSupport is 1, the slot also needs a nonzero detail
            // size. The blocks sit back to back, so a slot that fails this test consumes no bytes.
            if ((int) stErrInfo[iCntError].usErrorNo != 0 && bDataArray.Length > iCntArray && (int) stErrInfo[iCntError].usErrorStatus != 0 && (1 != this.m_iRetSupport || (int) stErrInfo[iCntError].usDetailSize != 0))
            {
              // Each break in this pass leaves the slot loop. A truncated block therefore leaves
              // this slot and every later slot without detail data, while their header fields stay
              // decoded.
              if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 4))
                break;
              stErrInfo[iCntError].usDetailEndFlag = (ushort) bDataArray[iCntArray];
              ++iCntArray;
              usTemp = (ushort) bDataArray[iCntArray];
              usTemp <<= 8;
              stErrInfo[iCntError].usDetailEndFlag += usTemp;
              ++iCntArray;
              stErrInfo[iCntError].usDetailNum = (ushort) bDataArray[iCntArray];
              ++iCntArray;
              usTemp = (ushort) bDataArray[iCntArray];
              usTemp <<= 8;
              stErrInfo[iCntError].usDetailNum += usTemp;
              ++iCntArray;
              // Up to three detail items are kept. Each starts with a 16-bit size in words, and
              // when that size is nonzero a 16-bit property word follows it.
              if (0 < (int) stErrInfo[iCntError].usDetailNum)
              {
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                  break;
                stErrInfo[iCntError].usDetail01Size = (ushort) bDataArray[iCntArray];
                ++iCntArray;
                usTemp = (ushort) bDataArray[iCntArray];
                usTemp <<= 8;
                stErrInfo[iCntError].usDetail01Size += usTemp;
                ++iCntArray;
                if (0 < (int) stErrInfo[iCntError].usDetail01Size)
                {
                  if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                    break;
                  stErrInfo[iCntError].usDetail01Property = (ushort) bDataArray[iCntArray];
                  ++iCntArray;
                  usTemp = (ushort) bDataArray[iCntArray];
                  usTemp <<= 8;
                  stErrInfo[iCntError].usDetail01Property += usTemp;
                  ++iCntArray;
                }
                // The size counts the property word, so 2 * (size - 1) data bytes follow it; a
                // size of 3 means the property plus 4 data bytes. A size of 0 gives -2, which
                // passes this check and runs the copy loop zero times, so the list stays null.
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2 * ((int) stErrInfo[iCntError].usDetail01Size - 1)))
                  break;
                for (int index = 0; index < 2 * ((int) stErrInfo[iCntError].usDetail01Size - 1); ++index)
                {
                  // The list is created on the first byte. A null list therefore means the item
                  // carried no data bytes, and the display loop shows it as "-".
                  if (stErrInfo[iCntError].bDetail01Data == null)
                    stErrInfo[iCntError].bDetail01Data = new List<byte>();
                  stErrInfo[iCntError].bDetail01Data.Add(bDataArray[iCntArray]);
                  ++iCntArray;
                }
              }
              // The second item has the same layout as the first and is present only when
              // usDetailNum is at least 2.
              if (1 < (int) stErrInfo[iCntError].usDetailNum)
              {
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                  break;
                stErrInfo[iCntError].usDetail02Size = (ushort) bDataArray[iCntArray];
                ++iCntArray;
                usTemp = (ushort) bDataArray[iCntArray];
                usTemp <<= 8;
                stErrInfo[iCntError].usDetail02Size += usTemp;
                ++iCntArray;
                if (0 < (int) stErrInfo[iCntError].usDetail02Size)
                {
                  if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                    break;
                  stErrInfo[iCntError].usDetail02Property = (ushort) bDataArray[iCntArray];
                  ++iCntArray;
                  usTemp = (ushort) bDataArray[iCntArray];
                  usTemp <<= 8;
                  stErrInfo[iCntError].usDetail02Property += usTemp;
                  ++iCntArray;
                }
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2 * ((int) stErrInfo[iCntError].usDetail02Size - 1)))
                  break;
                for (int index = 0; index < 2 * ((int) stErrInfo[iCntError].usDetail02Size - 1); ++index)
                {
                  if (stErrInfo[iCntError].bDetail02Data == null)
                    stErrInfo[iCntError].bDetail02Data = new List<byte>();
                  stErrInfo[iCntError].bDetail02Data.Add(bDataArray[iCntArray]);
                  ++iCntArray;
                }
              }
              // The third item has the same layout and is present only when usDetailNum is at
              // least 3.
              if (2 < (int) stErrInfo[iCntError].usDetailNum)
              {
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                  break;
                stErrInfo[iCntError].usDetail03Size = (ushort) bDataArray[iCntArray];
                ++iCntArray;
                usTemp = (ushort) bDataArray[iCntArray];
                usTemp <<= 8;
                stErrInfo[iCntError].usDetail03Size += usTemp;
                ++iCntArray;
                if (0 < (int) stErrInfo[iCntError].usDetail03Size)
                {
                  if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                    break;
                  stErrInfo[iCntError].usDetail03Property = (ushort) bDataArray[iCntArray];
                  ++iCntArray;
                  usTemp = (ushort) bDataArray[iCntArray];
                  usTemp <<= 8;
                  stErrInfo[iCntError].usDetail03Property += usTemp;
                  ++iCntArray;
                }
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2 * ((int) stErrInfo[iCntError].usDetail03Size - 1)))
                  break;
                for (int index = 0; index < 2 * ((int) stErrInfo[iCntError].usDetail03Size - 1); ++index)
                {
                  if (stErrInfo[iCntError].bDetail03Data == null)
                    stErrInfo[iCntError].bDetail03Data = new List<byte>();
                  stErrInfo[iCntError].bDetail03Data.Add(bDataArray[iCntArray]);
                  ++iCntArray;
                }
              }
              // For a fourth or later item, only the size is read and 2 bytes per word are stepped
              // over. Nothing from it is stored.
              if (3 < (int) stErrInfo[iCntError].usDetailNum)
              {
                if (!UnitdiagnosticsModel.HasRemainingBytes(bDataArray, iCntArray, 2))
                  break;
                ushort usOtherSize = (ushort) bDataArray[iCntArray];
                ++iCntArray;
                usTemp = (ushort) bDataArray[iCntArray];
                usTemp <<= 8;
                int iOtherSize = (int) usOtherSize + (int) usTemp;
                ++iCntArray;
                iCntArray += iOtherSize * 2;
              }
            }
          }
          // Leaves the outer while after the detail pass.
          break;
        }
        // Reached only when bForceDisp is set.
        break;
      }
      // A row is built for each slot whose status is nonzero, even when its error number is zero.
      // The slot index is kept as iNumber.
      for (iCntError = 0; iCntError < 16; ++iCntError)
      {
        UnitdiagnosticsModel.stDispError stDispErr = new UnitdiagnosticsModel.stDispError();
        if ((int) stErrInfo[iCntError].usErrorStatus != 0)
        {
          stDispErr.iErrorCode = (int) stErrInfo[iCntError].usErrorNo;
          stDispErr.iNumber = iCntError;
          stDispErr.iStatus = (int) stErrInfo[iCntError].usErrorStatus;
          stDispErr.bJump = false;
          // bJumpFlag and profileJumpInfo are shared by all detail items of one row. Each
          // DispDetailString call may update them, so later items can overwrite what earlier ones
          // set.
          bool bJumpFlag = false;
          UnitdiagnosticsModel.stProfileJumpInfo profileJumpInfo = new UnitdiagnosticsModel.stProfileJumpInfo();
          profileJumpInfo.iParamTargetNoList = new int[10];
          stDispErr.bDetailDataList = new List<byte>[(int) stErrInfo[iCntError].usDetailNum];
          // One title is added per detail item counted by usDetailNum. Detail strings are added
          // only for the first three items.
          for (int index = 0; index < (int) stErrInfo[iCntError].usDetailNum; ++index)
          {
            string szTitle = "";
            if (index == 0)
            {
              if (stErrInfo[iCntError].bDetail01Data != null)
              {
                bool[] hiddenSelection = (bool[]) null;
                // The hiddenSelection array that GetShowDetailPolicy produces is passed on to
                // DispDetailString, which builds the text, the title and the jump data from the
                // same bytes.
                this.GetShowDetailPolicy(stErrInfo[iCntError].usDetail01Property, stErrInfo[iCntError].bDetail01Data, ref hiddenSelection);
                string szDetail = "";
                this.DispDetailString(stErrInfo[iCntError].usDetail01Property, stErrInfo[iCntError].bDetail01Data, ref szDetail, ref szTitle, ref bJumpFlag, ref profileJumpInfo, ref hiddenSelection);
                // The POU name is appended only to the first item's text.
                _LocalAppendPouName(ref profileJumpInfo, ref szDetail);
                if (stDispErr.szDetailStringList == null)
                  stDispErr.szDetailStringList = new List<string>();
                for (int iJump = 0; iJump < this.m_stAnalysisJumpInfo.Count; ++iJump)
                {
                  // The first item is matched against the jump table on the low byte of its
                  // property only. The second and third items compare the whole property value.
                  if (((int) stErrInfo[iCntError].usDetail01Property & (int) byte.MaxValue) == this.m_stAnalysisJumpInfo[iJump].iInfo && 0 < this.m_stAnalysisJumpInfo[iJump].iDispPattern)
                  {
                    stDispErr.bJump = true;
                    stDispErr.stJumpInfo = profileJumpInfo;
                    break;
                  }
                }
                if (string.IsNullOrEmpty(szDetail))
                  szDetail = "-";
                stDispErr.szDetailStringList.Add(szDetail);
              }
              // This guarantees the detail string list exists after index 0 whatever the data
              // held. The index 1 and 2 branches depend on it, because they add to the list
              // without a null check.
              if (stDispErr.szDetailStringList == null)
              {
                stDispErr.szDetailStringList = new List<string>();
                stDispErr.szDetailStringList.Add("-");
              }
            }
            else if (index == 1)
            {
              if (stErrInfo[iCntError].bDetail02Data != null)
              {
                bool[] hiddenSelection = (bool[]) null;
                this.GetShowDetailPolicy(stErrInfo[iCntError].usDetail02Property, stErrInfo[iCntError].bDetail02Data, ref hiddenSelection);
                string szDetail = "";
                this.DispDetailString(stErrInfo[iCntError].usDetail02Property, stErrInfo[iCntError].bDetail02Data, ref szDetail, ref szTitle, ref bJumpFlag, ref profileJumpInfo, ref hiddenSelection);
                if (string.IsNullOrEmpty(szDetail))
                  szDetail = "-";
                for (int iJump = 0; iJump < this.m_stAnalysisJumpInfo.Count; ++iJump)
                {
                  if ((int) stErrInfo[iCntError].usDetail02Property == this.m_stAnalysisJumpInfo[iJump].iInfo && 0 < this.m_stAnalysisJumpInfo[iJump].iDispPattern)
                  {
                    stDispErr.bJump = true;
                    stDispErr.stJumpInfo = profileJumpInfo;
                    break;
                  }
                }
                stDispErr.szDetailStringList.Add(szDetail);
              }
              else
                stDispErr.szDetailStringList.Add("-");
            }
            else if (index == 2)
            {
              if (stErrInfo[iCntError].bDetail03Data != null)
              {
                bool[] hiddenSelection = (bool[]) null;
                this.GetShowDetailPolicy(stErrInfo[iCntError].usDetail03Property, stErrInfo[iCntError].bDetail03Data, ref hiddenSelection);
                string szDetail = "";
                this.DispDetailString(stErrInfo[iCntError].usDetail03Property, stErrInfo[iCntError].bDetail03Data, ref szDetail, ref szTitle, ref bJumpFlag, ref profileJumpInfo, ref hiddenSelection);
                for (int iJump = 0; iJump < this.m_stAnalysisJumpInfo.Count; ++iJump)
                {
                  if ((int) stErrInfo[iCntError].usDetail03Property == this.m_stAnalysisJumpInfo[iJump].iInfo && 0 < this.m_stAnalysisJumpInfo[iJump].iDispPattern)
                  {
                    stDispErr.bJump = true;
                    stDispErr.stJumpInfo = profileJumpInfo;
                    break;
                  }
                }
                if (string.IsNullOrEmpty(szDetail))
                  szDetail = "-";
                stDispErr.szDetailStringList.Add(szDetail);
              }
              else
                stDispErr.szDetailStringList.Add("-");
            }
            // Every item, including a fourth or later one that produced no detail string, gets a
            // title, with "-" when none was produced.
            if (stDispErr.szDetailTitleList == null)
              stDispErr.szDetailTitleList = new List<string>();
            if (string.IsNullOrEmpty(szTitle))
              szTitle = "-";
            stDispErr.szDetailTitleList.Add(szTitle);
          }
          // stJumpInfo ends up as the final state of profileJumpInfo, whether or not a jump table
          // match set bJump.
          stDispErr.stJumpInfo = profileJumpInfo;
          // Bit 0 of the flag byte is the summer time flag and bits 1 to 7 hold the time zone
          // value. For example, 0x13 gives summer time true and a time zone of 9.
          stDispErr.bSummerTimeFlag = 1 == ((int) stErrInfo[iCntError].bTimeZoneFlag & 1);
          stDispErr.byTimeZone = (byte) ((uint) stErrInfo[iCntError].bTimeZoneFlag >> 1);
          // A year of zero means the record has no timestamp, so the time column shows "-".
          short sYear = (short) (((int) stErrInfo[iCntError].bYearHigh << 8) + (int) stErrInfo[iCntError].bYearLow);
          if (0 != (int) sYear)
          {
            short sMSec = (short) (((int) stErrInfo[iCntError].bMSecHigh << 8) + (int) stErrInfo[iCntError].bMSecLow);
            int iYear = 0;
            int iMonth = 0;
            int iDay = 0;
            int iHour = 0;
            int iMinute = 0;
            int iSecond = 0;
            int iMSec = 0;
            if (1 == iRetSupport)
            {
              // In this mode the high and low bytes are combined with m_iDNaviMainNum as the
              // multiplier. The fields are plain binary numbers: formatting them with {0:d} and
              // parsing them back leaves them unchanged.
              sMSec = (short) ((int) stErrInfo[iCntError].bMSecHigh * m_iDNaviMainNum + (int) stErrInfo[iCntError].bMSecLow);
              sYear = (short) ((int) stErrInfo[iCntError].bYearHigh * m_iDNaviMainNum + (int) stErrInfo[iCntError].bYearLow);
              int.TryParse(string.Format("{0:d}", (object) sYear), out iYear);
              int.TryParse(string.Format("{0:d}", (object) stErrInfo[iCntError].bMonth), out iMonth);
              int.TryParse(string.Format("{0:d}", (object) stErrInfo[iCntError].bDay), out iDay);
              int.TryParse(string.Format("{0:d}", (object) stErrInfo[iCntError].bHour), out iHour);
              int.TryParse(string.Format("{0:d}", (object) stErrInfo[iCntError].bMinutes), out iMinute);
              int.TryParse(string.Format("{0:d}", (object) stErrInfo[iCntError].bSecond), out iSecond);
              int.TryParse(string.Format("{0:d}", (object) sMSec), out iMSec);
              DateTime dateTime;
              try
              {
                dateTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, iMSec);
              }
              catch (System.Exception)
              {
                dateTime = new DateTime();
              }
              stDispErr.szTime = dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
            }
            else
            {
              // In this mode each field is treated as BCD: it is printed in hex and the digits are
              // read back as decimal. A year of 0x2024 prints as "2024" and becomes 2024, and a
              // month of 0x12 becomes 12. A byte with a digit from A to F fails to parse and
              // yields 0.
              int.TryParse(string.Format("{0:x}", (object) sYear), out iYear);
              int.TryParse(string.Format("{0:x}", (object) stErrInfo[iCntError].bMonth), out iMonth);
              int.TryParse(string.Format("{0:x}", (object) stErrInfo[iCntError].bDay), out iDay);
              int.TryParse(string.Format("{0:x}", (object) stErrInfo[iCntError].bHour), out iHour);
              int.TryParse(string.Format("{0:x}", (object) stErrInfo[iCntError].bMinutes), out iMinute);
              int.TryParse(string.Format("{0:x}", (object) stErrInfo[iCntError].bSecond), out iSecond);
              int.TryParse(string.Format("{0:x}", (object) sMSec), out iMSec);
              DateTime dateTime;
              try
              {
                // Any value out of range, such as month 0 or milliseconds above 999, makes the
                // constructor throw. The fallback default DateTime then prints as 0001/01/01
                // 00:00:00.000.
                dateTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, iMSec);
              }
              catch (System.Exception)
              {
                dateTime = new DateTime();
              }
              stDispErr.szTime = dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
            }
          }
          else
            stDispErr.szTime = "-";
          bool bHasDevice = false;
          string szDevice = "";
          // The device lookup runs only for unit names containing "CPU" or "MXR". It uses the
          // first detail item, checked in the order 1, 2, 3, whose property is exactly 3.
          if (this.m_szUnitName.Contains("CPU") || this.m_szUnitName.Contains("MXR"))
          {
            List<byte> byteList = (List<byte>) null;
            if (3 == (int) stErrInfo[iCntError].usDetail01Property)
              byteList = stErrInfo[iCntError].bDetail01Data;
            else if (3 == (int) stErrInfo[iCntError].usDetail02Property)
              byteList = stErrInfo[iCntError].bDetail02Data;
            else if (3 == (int) stErrInfo[iCntError].usDetail03Property)
              byteList = stErrInfo[iCntError].bDetail03Data;
            if (byteList != null)
            {
              List<byte> localDataList = this.GetLocalDataList(byteList);
              if (localDataList != null && 6 <= localDataList.Count)
              {
                bHasDevice = true;
                // Unlike the record fields, these two bytes are big-endian. For example, bytes 4
                // and 5 of 0x01 and 0x2C give 300, and the device string becomes "F300".
                int iDeviceNo = ((int) localDataList[4] << 8) + (int) localDataList[5];
                szDevice = "F" + iDeviceNo.ToString();
              }
            }
          }
          if (bHasDevice)
          {
            // The POU whose comment is fetched is derived from the file name that DispDetailString
            // left in the jump data.
            int iDotIndex = profileJumpInfo.szFileName.LastIndexOf(".");
            string szPouName = "";
            if (1 == iRetSupport)
            {
              // When there is no dot, or the dot is at or past m_iProgramFileNameMax, the first
              // m_iProgramFileNameMax characters are searched among program, FB and function
              // files. The name is taken only when exactly one match is found across all three.
              // One program match plus one FB match gives a total of 2, so szPouName stays empty.
              if (0 > iDotIndex || this.m_iProgramFileNameMax <= iDotIndex)
              {
                if (null != project)
                {
                  string szFileNameHead = profileJumpInfo.szFileName.Substring(0, this.m_iProgramFileNameMax);
                  string szMatchedName = "";
                  int count1 = 0;
                  string fileNamePattern1 = this.GetFileNamePattern1(project, Project.Types.ProgramFile, szFileNameHead, out count1);
                  int iTotalCount = 0 + count1;
                  if (1 == count1)
                    szMatchedName = fileNamePattern1;
                  int count2 = 0;
                  string fileNamePattern2 = this.GetFileNamePattern1(project, Project.Types.FbFile, szFileNameHead, out count2);
                  iTotalCount += count2;
                  if (1 == count2)
                    szMatchedName = fileNamePattern2;
                  int count3 = 0;
                  string fileNamePattern3 = this.GetFileNamePattern1(project, Project.Types.FunFile, szFileNameHead, out count3);
                  iTotalCount += count3;
                  if (1 == count3)
                    szMatchedName = fileNamePattern3;
                  if (1 == iTotalCount)
                    szPouName = szMatchedName;
                }
              }
              else
                szPouName = profileJumpInfo.szFileName.Substring(0, iDotIndex);
            }
            else
              szPouName = profileJumpInfo.szFileName.Substring(0, iDotIndex);
            string szFbPouName = "";
            uint stepNo = 0;
            // When the jump data names an FB, the system monitor controller resolves the FB's own
            // POU from the POU name, step and FB number, and that POU replaces the file-level
            // name.
            if ((int) stDispErr.stJumpInfo.iFBNo > 0)
            {
              ServiceProvider serviceProvider = new ServiceProvider();
              ISystemMonitorController monitorController;
              serviceProvider.ProvideService<ISystemMonitorController>(out monitorController);
              if (serviceProvider != null)
              {
                monitorController.GetFbPouInfotInFbFile(szPouName, (uint) profileJumpInfo.iStepNo, profileJumpInfo.iFBNo, ref szFbPouName, ref stepNo);
                szPouName = szFbPouName;
              }
            }
            // Any exception from the comment lookup is swallowed. The row is still added with
            // whatever tooltip it already had.
            try
            {
              this.GetDeviceComment(szPouName, szDevice, ref stDispErr.szToolTip);
            }
            catch (System.Exception)
            {
            }
          }
          stTempDispErrorList.Add(stDispErr);
        }
      }
      // The rows are copied in reverse, so the highest slot comes first. Rows built from slots 2
      // and 5 end up as [5, 2].
      for (int index = stTempDispErrorList.Count; 0 < index; --index)
        this.m_stDispErrorList.Add(stTempDispErrorList[index - 1]);
      return true;
    }

    /// <summary>
    /// Returns true when at least iCount bytes remain from iIndex. With a 400-byte array and iIndex
    /// 390, a count of 10 passes and 11 fails. A zero or negative count always passes while iIndex
    /// is within the array.
    /// </summary>
    private static bool HasRemainingBytes(byte[] bData, int iIndex, int iCount)
    {
      return iCount <= bData.Length - iIndex;
    }

    /// <summary>
    /// Sets bOldCheck to true and leaves oldList as it is when both lists have the same length and
    /// each position has the same iErrorCode and szTime. Other fields are not compared. In every
    /// other case bOldCheck becomes false and oldList is replaced. The method always returns true.
    /// </summary>
    private bool RefreshDispErrorList(ref List<UnitdiagnosticsModel.stDispError> oldList, ref List<UnitdiagnosticsModel.stDispError> newList, ref bool bOldCheck)
    {
      if (newList.Count == oldList.Count)
      {
        bool bSame = true;
        for (int index = 0; index < newList.Count; ++index)
        {
          if (newList[index].iErrorCode != oldList[index].iErrorCode)
          {
            bSame = false;
            break;
          }
          else if (newList[index].szTime != oldList[index].szTime)
          {
            bSame = false;
            break;
          }
        }
        if (bSame)
          bOldCheck = true;
        else
        {
          bOldCheck = false;
          // oldList becomes a new list holding newList's elements, so later adds or removes on
          // newList do not change it.
          oldList = new List<UnitdiagnosticsModel.stDispError>((IEnumerable<UnitdiagnosticsModel.stDispError>) newList);
        }
      }
      else
      {
        bOldCheck = false;
        oldList = new List<UnitdiagnosticsModel.stDispError>((IEnumerable<UnitdiagnosticsModel.stDispError>) newList);
      }
      return true;
    }

    /// <summary>
    /// Stores the flag that GetMonitorStatus hands back. Both methods always return true.
    /// </summary>
    public bool SetMonitorStatus(bool bMonitorStatus)
    {
      this.m_bMonitorStatus = bMonitorStatus;
      return true;
    }

    public bool GetMonitorStatus(ref bool bMonitorStatus)
    {
      bMonitorStatus = this.m_bMonitorStatus;
      return true;
    }

    /// <summary>
    /// Returns false when the unit query fails or when the project's duplex setting does not match
    /// the connected CPU. m_szCpuType is set either way.
    /// </summary>
    public bool CheckConnect(IDNaviLiteProxy ILocalDNavi = null)
    {
      bool result = true;
      int iResult = 0;
      IDNavi_PcEasyFunctionOperationLiteProxy functionOperationLiteProxy = (IDNavi_PcEasyFunctionOperationLiteProxy) null;
      uint uiUnitCode = 0;
      string pszUnitName = "";
      int iUnitInfo1 = 0;
      int iUnitInfo2 = 0;
      ushort[] pusModuleInformation = new ushort[4];
      uint uiUnitInfo3 = 0;
      uint uiErrorCode = 0;
      IHWInfoProvider hwInfoProvider;
      new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
      hwInfoProvider.GetSupportInfo(1UL, 27600UL);
      // Without ILocalDNavi, the dialog's own DNavi supplies the proxy, and errors are reported
      // through ShowNaviErrorMessageMainthread.
      if (null == ILocalDNavi)
       functionOperationLiteProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_PcEasyFunctionProxy();
      else
       functionOperationLiteProxy = ILocalDNavi.GetDNavi_PcEasyFunctionProxy();
      // This call fills pszUnitName and m_CpuExArea2Info. GetCpuNo reads m_CpuExArea2Info later,
      // so this call has to run before GetCpuNo for the duplex check there to see current data.
      iResult = functionOperationLiteProxy.NeoWhoAreYou(ref uiUnitCode, 1, ref pszUnitName, 1, ref iUnitInfo1, ref iUnitInfo2, ref pusModuleInformation, 1, ref uiUnitInfo3, ref this.m_CpuExArea2Info);
      if (iResult != 0)
      {
        // In OpenIF hidden mode no message is shown; the DNavi error code is stored through
        // SetErrorCodeOpenIF instead.
        if (null == ILocalDNavi)
          iResult = this.ShowNaviErrorMessageMainthread();
        else if (this.IsOpenIFHiddenMode())
        {
          ILocalDNavi.GetCorrESError(ref uiErrorCode);
          this.SetErrorCodeOpenIF(uiErrorCode);
        }
        else
          iResult = (int) ILocalDNavi.ShowNaviErrorMessage(ref uiErrorCode);
        result = false;
      }
      // When the query failed, pszUnitName is still the empty string here. In the last branch
      // m_szCpuType then becomes just "CPU".
      if (1 == this.GetSupportInfo(1UL, 27621UL))
      {
        this.m_szCpuType = pszUnitName;
      }
      else
      {
        if (4 == this.GetSupportInfo(1UL, 27600UL))
          this.m_szCpuType = pszUnitName;
        else
          this.m_szCpuType = pszUnitName + "CPU";
        // The duplex consistency check runs only when the query succeeded and support item 27621
        // is not 1.
        if (result)
        {
          if (this.IsDuplexProject())
          {
            // A duplex project connected to a CPU whose m_CpuExArea2Info is neither 641 nor 649 is
            // rejected. The opposite case below, a non-duplex project on a CPU reporting 641 or
            // 649, is rejected too, with a different message but the same OpenIF error code.
            if (641 != (int) this.m_CpuExArea2Info && 649 != (int) this.m_CpuExArea2Info)
            {
              if (this.IsOpenIFHiddenMode())
                this.SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_NOT_DUPLEX);
              else
                MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_3000014), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_3000002), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
              result = false;
            }
          }
          else if (641 == (int) this.m_CpuExArea2Info || 649 == (int) this.m_CpuExArea2Info)
          {
            if (this.IsOpenIFHiddenMode())
              this.SetErrorCodeOpenIF(UnitdiagnosticsModel.GXW3_ERROR_UNITDIAGNOSTICS_NOT_DUPLEX);
            else
              MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_3000015), UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.ID_3000002), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            result = false;
          }
        }
      }
      // The proxy is released on the single return path, after any message has been shown.
      functionOperationLiteProxy.ReleasePCEasyFunction();
      return result;
    }

    /// <summary>
    /// Forwards straight to the monitor proxy of the dialog's DNavi.
    /// </summary>
    public void ResetMMErrorFilter()
    {
      this.GetUnitDiagnosticsDNavi().GetDNavi_PcMonOperationProxy().ResetMMErrorFilter();
    }

    /// <summary>
    /// Fills stCpuTime from the connected CPU. On failure it shows the DNavi error on the main
    /// thread and returns false, releasing the proxy in both cases.
    /// </summary>
    public bool GetClockTime(ref ST_CPU_TIME stCpuTime)
    {
      bool result = true;
      int iReserve = 0;
      bool bDateEditFlag = false;
      string szDateEditId = "";
      IDNavi_PcCommOperationLiteProxy commOperationLiteProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_PcCommOperationProxy();
      int iResult = commOperationLiteProxy.GetClockData(ref stCpuTime, ref iReserve, ref bDateEditFlag, ref szDateEditId);
      if (iResult != 0)
      {
        iResult = this.ShowNaviErrorMessageMainthread();
        result = false;
      }
      commOperationLiteProxy.ReleasePCCommOperation();
      return result;
    }

    /// <summary>
    /// Finds the CPU number and I/O number used to address the connected CPU and refreshes the
    /// duplex CPU state fields. It returns false if the connection data, the CPU lookup or the
    /// duplex status query fails.
    /// </summary>
    public bool GetCpuNo(ref int iSlotNo, ref int iCpuNo, ref uint uiIO, IDNaviLiteProxy ILocalDNavi = null)
    {
      // The static lock serializes this method with any other code that holds
      // m_syncMonitorUpdateObj, including calls made through other instances.
      lock (UnitdiagnosticsModel.m_syncMonitorUpdateObj)
      {
        bool result = true;
        IDNavi_PcOfflineDataLiteProxy offlineDataProxy = null;
        int iResult = 0;
        uint uiErrorCode = 0;
        if (null == ILocalDNavi)
         offlineDataProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_PcOfflineDataProxy();
        else 
         offlineDataProxy = ILocalDNavi.GetDNavi_PcOfflineDataProxy();
        ST_CNCTDATA stCncData = new ST_CNCTDATA();
        iResult = offlineDataProxy.GetConnectionData(ref stCncData);
        // A failure is reported, but the method carries on with the default connection data, so
        // uiIO is still derived from zeroed values.
        if (iResult != 0)
        {
          if (null == ILocalDNavi)
            iResult = this.ShowNaviErrorMessageMainthread();
          else if (this.IsOpenIFHiddenMode())
          {
            ILocalDNavi.GetCorrESError(ref uiErrorCode);
            this.SetErrorCodeOpenIF(uiErrorCode);
          }
          else
          {
            iResult = (int) ILocalDNavi.ShowNaviErrorMessage(ref uiErrorCode);
          }
          result = false;
        }
        uiIO = (uint) stCncData.lIONumber;
        // lIONumber is kept only when it is one of the ten listed values. Any other value is
        // replaced by lDestinationIONumber.
        if (uiIO != 1023U && uiIO != 992U && uiIO != 993U && uiIO != 994U && uiIO != 995U && uiIO != 976U && uiIO != 977U && uiIO != 978U && uiIO != 979U && uiIO != 980U)
          uiIO = (uint) stCncData.lDestinationIONumber;
        uint uiSlotNo = 0;
        bool bCheckSlot = false;
        // This records whether the caller passed a slot number of 0 or more, before GetConnectCPU
        // or the clamp below can change iSlotNo.
        if (iSlotNo >= 0)
            bCheckSlot = true;
        IHWInfoProvider hwInfoProvider;
        new ServiceProvider().ProvideService<IHWInfoProvider>(out hwInfoProvider);
        // When support item 27600 is 1, the CPU number is fixed at 1 and the I/O number is scaled
        // by SUPPORT_Type_Name.
        if (1 == hwInfoProvider.GetSupportInfo(1UL, 27600UL))
        {
            iCpuNo = 1;
            uiIO = uiIO * SUPPORT_Type_Name;
            if (iSlotNo < 0)
                iSlotNo = 0;
        }
        else
        {
            // GetConnectCPU's result becomes the method's result, and the CPU number is the slot
            // number it returns.
            result = GetConnectCPU(ref iSlotNo, ref uiSlotNo, ILocalDNavi);
            iCpuNo = (int)uiSlotNo;
            // For 1023 and 976 to 980, the I/O number comes from the stored per-CPU value for CPUs
            // 1 to 4. Values 992 to 995 and destination numbers fall to the scaling branch
            // instead.
            if (uiIO == 1023U || uiIO == 976U || uiIO == 977U || uiIO == 978U || uiIO == 979U || uiIO == 980U)
            {
                if (1 == iCpuNo)
                {
                    uiIO = m_uiCPU1IO;
                }
                else if (2 == iCpuNo)
                {
                    uiIO = m_uiCPU2IO;
                }
                else if (3 == iCpuNo)
                {
                    uiIO = m_uiCPU3IO;
                }
                else if (4 == iCpuNo)
                {
                    uiIO = m_uiCPU4IO;
                }
            }
            else
            {
                uiIO = uiIO * SUPPORT_Type_Name;
            }
             // When the caller supplied a slot, the stored per-CPU I/O value overrides whatever
             // was computed above for CPUs 1 to 4. For any other CPU number, the computed value
             // stays.
             if (bCheckSlot)
             {
                 if (1 == iCpuNo)
                 {
                     uiIO = m_uiCPU1IO;
                 }
                 else if (2 == iCpuNo)
                 {
                     uiIO = m_uiCPU2IO;
                 }
                 else if (3 == iCpuNo)
                 {
                     uiIO = m_uiCPU3IO;
                 }
                 else if (4 == iCpuNo)
                 {
                     uiIO = m_uiCPU4IO;
                 }
             }
        }
        if (result)
        {
          // The duplex fields are reset on every successful call, so a non-duplex connection
          // clears state left over from an earlier duplex one.
          m_isDuplexCpuSystem = false;
          m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
          m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
          m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;
          iResult = 0;
          // The duplex query runs only for the 641 and 649 values that CheckConnect stored, and
          // only when the unit name is not a remote head.
          if (641 == (int)this.m_CpuExArea2Info || 649 == (int)this.m_CpuExArea2Info)
          {
              if (!this.IsRemoteHeadName(this.m_szUnitName))
              {
                  this.m_isDuplexCpuSystem = true;
                  IDNavi_PcEasyFunctionOperationLiteProxy functionOperationLiteProxy = (IDNavi_PcEasyFunctionOperationLiteProxy)null;
                  if (null == ILocalDNavi)
                      functionOperationLiteProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_PcEasyFunctionProxy();
                  else
                      functionOperationLiteProxy = ILocalDNavi.GetDNavi_PcEasyFunctionProxy();
                  int cpu = 0;
                  int redundantStatus = 0;
                  int supervisionCPU = 0;
                  // supervisionCPU 1 and 2 map to systems A and B. redundantStatus 1 and 2 map to
                  // Control and Standby. Any other value maps to Unknown.
                  iResult = functionOperationLiteProxy.GetDuplexCPUStatusForDownload(ref cpu, ref redundantStatus, ref supervisionCPU);
                  if (0 == iResult)
                  {
                      switch (supervisionCPU)
                      {
                          case 1:
                              this.m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.A;
                              break;
                          case 2:
                              this.m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.B;
                              break;
                          default:
                              this.m_currentDuplexCpuConnectionSystem = DuplexCpuConnectionSystem.Unknown;
                              break;
                      }
                      // cpu values 1 and 2 and any unlisted value all give Backup; only 3 gives
                      // Separate.
                      switch (cpu)
                      {
                          case 1:
                          case 2:
                              this.m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
                              break;
                          case 3:
                              this.m_currentDuplexCpuModeType = DuplexCpuModeType.Separate;
                              break;
                          default:
                              this.m_currentDuplexCpuModeType = DuplexCpuModeType.Backup;
                              break;
                      }
                      switch (redundantStatus)
                      {
                          case 1:
                              this.m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Control;
                              break;
                          case 2:
                              this.m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Standby;
                              break;
                          case 3:
                          default:
                              this.m_currentDuplexCpuRedundantType = DuplexCpuRedundantType.Unknown;
                              break;
                      }
                  }
                  functionOperationLiteProxy.ReleasePCEasyFunction();
                  // A failed duplex query is reported through the main-thread message even when
                  // ILocalDNavi was supplied. m_isDuplexCpuSystem then stays true while the other
                  // duplex fields keep their reset values.
                  if (iResult != 0)
                  {
                      iResult = this.ShowNaviErrorMessageMainthread();
                      result = false;
                  }
              }
          }
        }
        // The offline data proxy is released inside the lock, on the single return path.
        offlineDataProxy.ReleasePcOfflineData();
        return result;
      }
    }

    /// <summary>
    /// Opens monitoring in three steps: read the monitor cycle time, create the block device, then
    /// open the random device with that cycle time. Each step runs only if the previous one
    /// returned 0, and the first nonzero code ends the chain.
    /// </summary>
    public bool MonitorOpen(bool bDispErrorMessage)
    {
      bool result = true;
      int errorCode = 0;
      IDNavi_FrgnInfoOperationLiteProxy operationLiteProxy = (IDNavi_FrgnInfoOperationLiteProxy) null;
      IDNavi_PcMonOperationLiteProxy monOperationLiteProxy = (IDNavi_PcMonOperationLiteProxy) null;
      int iMonitorCycleTime = 0;
      operationLiteProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_FrgnInfoOperationProxy();
      errorCode = operationLiteProxy.GetMonitorCycleTime(ref iMonitorCycleTime);
      if (0 == errorCode)
      {
        monOperationLiteProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_PcMonOperationProxy();
        errorCode = monOperationLiteProxy.MMBlockDeviceCreate();
        if (errorCode == 0)
        {
          errorCode = monOperationLiteProxy.MMRandomDeviceCrtOpen(iMonitorCycleTime);
        }
      }
      // Any failure returns false. The message is shown only when bDispErrorMessage is set.
      if (errorCode != 0)
      {
        if (bDispErrorMessage)
          errorCode = this.ShowNaviErrorMessageMainthread();
        result = false;
      }
      operationLiteProxy.ReleaseFrgnInfoOperation();
      // The monitor proxy is still null when reading the cycle time failed, so it is released only
      // if it was obtained.
      if (monOperationLiteProxy != null)
        monOperationLiteProxy.ReleaseMonOperation();
      return result;
    }

    /// <summary>
    /// Passes the four lengths and device strings through unchanged to MMRandomDeviceStart.
    /// </summary>
    public bool MMRandomDeviceMonitorStart(uint uiBitLength, uint uiWordLength, uint uiDWordLength, uint uiQWordLength, string szBitDevice, string szWordDevice, string szDWordDevice, string szQWordDeivce, bool bDispErrorMessage)
    {
      bool result = true;
      IDNavi_PcMonOperationLiteProxy monOperationLiteProxy = (IDNavi_PcMonOperationLiteProxy) null;
      monOperationLiteProxy = this.GetUnitDiagnosticsDNavi().GetDNavi_PcMonOperationProxy();
      int errorCode = monOperationLiteProxy.MMRandomDeviceStart(uiBitLength, uiWordLength, uiDWordLength, uiQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDeivce);
      // A failure returns false. The message is shown only when bDispErrorMessage is set.
      if (errorCode != 0)
      {
        if (bDispErrorMessage)
          errorCode = this.ShowNaviErrorMessageMainthread();
        result = false;
      }
      // The proxy is released whether or not the start succeeded.
      monOperationLiteProxy.ReleaseMonOperation();
      return result;
    }
  }
}
