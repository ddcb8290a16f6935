/*
 * Maps a unit's series, unit code and extended unit code to a simulator panel type, then builds
 * the matching panel object or answers yes/no questions about that type. Create, IsSupportSim and
 * every Is...Panel predicate go through the private _getpaneltype lookup, which scans the support
 * list returned by GXSysSimSupport. A triple that matches no entry yields NONTYPE, which makes
 * Create return null and IsSupportSim return false. No state is kept between calls, because each
 * lookup builds a fresh GXSysSimSupport and list. IsNotSupportSDPanel, GetEDriveSize and
 * GetGDriveSize skip the lookup and return fixed values keyed on the raw unit code, or on nothing.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.Win32;

namespace GXSysSim3
{
  //-------------------------------------------------------------------
  //! @brief  ユニットパネル作成クラス
  //-------------------------------------------------------------------
  public class UnitPanelFactory
  {
    //----------------------------------------------------------
    //! @brief      パネルの作成
    //! 
    //! @param[in]  cpuno         CPU番号
    //! @param[in]  series        シリーズ
    //! @param[in]  unitcode      ユニットコード
    //! @param[in]  unitcodeex    ユニットコード拡張
    //! @param[in]  sys           仮想システム番号
    //! @param[in]  baseno        ベースNo
    //! @param[in]  slotno        スロットNo
    //! @param[in]  row           行
    //! @param[in]  col           列
    //! @param[in]  form          親フォーム
    //! @param[in]  culture       culture
    //! 
    //! @return                   作成したパネルのクラスの参照
    //----------------------------------------------------------
    public UnitPanelBase Create( ushort cpuno,
                                   ushort series, ushort unitcode, ushort unitcodeex,
                                   ushort sys,
                                   ushort baseno, ushort slotno,
                                   int row, int col,
                                   GXSysSim3Form form, CultureInfo culture )
    {
      GXSysSimSupport.UnitPanelType paneltype;
      // Starts as null and stays null unless a case below assigns it, so a null return means there
      // is no panel class for this triple.
      UnitPanelBase panel = null;

      // The factory's only input to the switch is the looked-up type, so a unit must have a
      // support-list entry before any panel can be built.
      paneltype = _getpaneltype( series, unitcode, unitcodeex );
      
      switch ( paneltype )
      {
        case GXSysSimSupport.UnitPanelType.TYPECPU_R:    // R 系CPU
          panel = new UnitPanelCPUR( cpuno,
                                     series, unitcode, unitcodeex, sys,
                                     baseno, slotno, row, col, form, culture );
          break;

        // These six types share the plain UnitPanelBase rather than a dedicated subclass, so their
        // behaviour comes entirely from the base class.
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_RD77MS:
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_RD77GF:
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_FX5_SSC_S:
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_RD78G:
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_RD78G_S:
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_FX5_SSC_G_S:
          panel = new UnitPanelBase( cpuno,
                                     series, unitcode, unitcodeex,
                                     sys, baseno, slotno, row, col,
                                     form, culture );
          break;

        case GXSysSimSupport.UnitPanelType.TYPECPU_MT_R: // MT系CPU
          panel = new UnitPanelCPUMT( cpuno,
                                      series, unitcode, unitcodeex,
                                      sys, baseno, slotno, row, col,
                                      form, culture );
          break;

        case GXSysSimSupport.UnitPanelType.TYPECPU_F:    // F 系CPU
          panel = new UnitPanelCPUF( cpuno,
                                     series, unitcode, unitcodeex, sys,
                                     baseno, slotno, row, col, form, culture );
          break;

        case GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R:  // CCIEF R
          panel = new UnitPanelCCIEFR( cpuno,
                                        series, unitcode, unitcodeex, sys,
                                        baseno, slotno, row, col,
                                        form, culture );
          break;

        case GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEF_F:  // CCIEF F
          panel = new UnitPanelCCIEFF( cpuno,
                                        series, unitcode, unitcodeex, sys,
                                        baseno, slotno, row, col,
                                        form, culture );
          break;

        case GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEC:    // CCIEC
          panel = new UnitPanelCCIEC( cpuno,
                                        series, unitcode, unitcodeex, sys,
                                        baseno, slotno, row, col,
                                        form, culture );
          break;

        case GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIETSN_R: // CCIETSN R
          panel = new UnitPanelCCIETSNR( cpuno,
                                          series, unitcode, unitcodeex, sys,
                                          baseno, slotno, row, col,
                                          form, culture );
          break;

        // NONTYPE, and any other type that has no case above, falls through here and leaves panel
        // null, so callers must handle a null result.
        default:
          break;
      }
      
      return panel;
    }


    //----------------------------------------------------------
    //! @brief      シミュレーター対応のシリーズかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsSupportSim( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      bool stat = false;
      GXSysSimSupport.UnitPanelType paneltype;

      paneltype = _getpaneltype( series, unitcode, unitcodeex );
      // NONTYPE is the lookup's default when no entry matches, so any matched entry counts as
      // supported, whatever panel type it carries.
      if ( paneltype != GXSysSimSupport.UnitPanelType.NONTYPE )
      {
        stat = true;
      }

      return stat;
    }


    //----------------------------------------------------------
    //! @brief      CPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsCpuPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      bool stat = false;
      GXSysSimSupport.UnitPanelType paneltype;

      // TYPECPU_R is tested on its own, and the other CPU types are taken as a numeric range from
      // TYPECPU_MT_R to TYPECPU_F inclusive. The result therefore depends on enum ordering: any
      // member whose value lies inside that range is treated as a CPU panel.
      paneltype = _getpaneltype( series, unitcode, unitcodeex );
      // CPUパネルタイプだったら
      if ( (paneltype == GXSysSimSupport.UnitPanelType.TYPECPU_R) ||
           ((uint)paneltype >= (uint)GXSysSimSupport.UnitPanelType.TYPECPU_MT_R && (uint)paneltype <= (uint)GXSysSimSupport.UnitPanelType.TYPECPU_F) )
      {
        // 上記タイプならばtrue
        stat = true;
      }
      else
      {
        stat = false;
      }

      return stat;
    }


    //----------------------------------------------------------
    //! @brief      SMMSパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsSmmsPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      bool stat = false;

      // Covers five of the six types that Create builds as a plain UnitPanelBase.
      // TYPEUNIT_MOTION_RD78G_S has no case here, so it falls to the default and returns false.
      switch ( _getpaneltype( series, unitcode, unitcodeex ) )
      {
        // RD77MS for Multiple CPUパネル
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_RD77MS:
        // RD77GF for Multiple CPUパネル
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_RD77GF:
        // FX5_SSC-S for Multiple CPUパネル
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_FX5_SSC_S:
        // RD78G for Multiple CPUパネル
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_RD78G:
        // FX5_SSC-G-S for Multiple CPUパネル
        case GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_FX5_SSC_G_S:
          stat = true;
          break;
        default:
          // 上記タイプ以外はfalse
          stat = false;
          break;

      }

      return stat;
    }


    //----------------------------------------------------------
    //! @brief      MTパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsMtsPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Only the exact TYPECPU_MT_R type answers true. Other CPU types that IsCpuPanel accepts
      // through its range still return false here.
      if ( GXSysSimSupport.UnitPanelType.TYPECPU_MT_R != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }


    //----------------------------------------------------------
    //! @brief      RD77MS for Multiple CPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsRD77MSnPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Exact match on one type, so RD77GF and the FX5 simple units return false even though
      // IsSmmsPanel groups them with RD77MS.
      if ( GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_RD77MS != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }


    //----------------------------------------------------------
    //! @brief      RD77GF for Multiple CPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsRD77GFnPanel(UInt16 series, UInt16 unitcode, UInt16 unitcodeex)
    {
      // Same exact-match pattern as IsRD77MSnPanel, applied to the RD77GF type only.
      if (GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_RD77GF != _getpaneltype(series, unitcode, unitcodeex))
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      RD78G for Multiple CPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsRD78GnPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Written as a single comparison, but it gives the same result as the if/return form used by
      // the neighbouring predicates.
      return GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_RD78G == _getpaneltype( series, unitcode, unitcodeex );
    }

    //----------------------------------------------------------
    //! @brief      RD78G-S パネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsRD78GSPanel(UInt16 series, UInt16 unitcode, UInt16 unitcodeex)
    {
      // RD78G_S is a separate enum value from RD78G, so each of these two predicates accepts only
      // its own type and never the other.
      return GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_RD78G_S == _getpaneltype(series, unitcode, unitcodeex);
    }

    //----------------------------------------------------------
    //! @brief      FX5-SSC-S for Multiple CPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsFX5SSCSPanel(UInt16 series, UInt16 unitcode, UInt16 unitcodeex)
    {
      // Exact match on the FX5 simple-unit type. The unit code passed in may already have been
      // matched by high byte inside _getpaneltype if the list entry is an FX5 CPU code.
      if (GXSysSimSupport.UnitPanelType.TYPEUNIT_SIMPLE_FX5_SSC_S != _getpaneltype(series, unitcode, unitcodeex))
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      FX5-SSC-G-S for Multiple CPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsFX5SSCGSPanel(UInt16 series, UInt16 unitcode, UInt16 unitcodeex)
    {
      // Exact match on the FX5 motion-unit type; like the others, it returns false for NONTYPE.
      if (GXSysSimSupport.UnitPanelType.TYPEUNIT_MOTION_FX5_SSC_G_S != _getpaneltype(series, unitcode, unitcodeex))
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      RCPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsRCPUPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Only TYPECPU_R answers true. MT and F CPU types return false, unlike IsCpuPanel.
      if ( GXSysSimSupport.UnitPanelType.TYPECPU_R != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      FCPUパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsFCPUPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Only TYPECPU_F answers true. It is the upper bound of the CPU range in IsCpuPanel but is
      // tested here by equality.
      if ( GXSysSimSupport.UnitPanelType.TYPECPU_F != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      NETWORK CCIEF F パネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsNETWORKCCIEFFPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Exact match on the CCIEF F network type.
      if ( GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEF_F != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      NETWORK CCIEF R パネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsNETWORKCCIEFRPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Exact match on the CCIEF R network type, which is also the lower bound of the range used
      // by IsNETWORKPanel.
      if ( GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      NETWORK CCIEC パネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsNETWORKCCIECPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // Exact match on the CCIEC network type.
      if ( GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEC != _getpaneltype( series, unitcode, unitcodeex ) )
      {
        return false;
      }

      return true;
    }

    //----------------------------------------------------------
    //! @brief      NETWORKパネルかどうか
    //! 
    //! @param[in]  series        シリーズ
    //! 
    //! @return                   判定結果
    //----------------------------------------------------------
    public bool IsNETWORKPanel( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      bool stat = false;
      GXSysSimSupport.UnitPanelType paneltype;

      // Uses a numeric range from TYPEUNIT_NETWORK_CCIEF_R to TYPEUNIT_NETWORK_CCIETSN_R
      // inclusive, so whether CCIEF F, CCIEC or any added member counts as a network panel depends
      // on its value lying between those two in the enum.
      paneltype = _getpaneltype( series, unitcode, unitcodeex );
      // NETWORKパネルタイプだったら
      if ( (uint)paneltype >= (uint)GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIEF_R && (uint)paneltype <= (uint)GXSysSimSupport.UnitPanelType.TYPEUNIT_NETWORK_CCIETSN_R ) 
      {
        // 上記タイプならばtrue
        stat = true;
      }
      else
      {
        stat = false;
      }

      return stat;
    }


    //----------------------------------------------------------
    //! @brief      シリーズ、ユニットコードからパネルタイプを返す
    //! 
    //! @param[in]  series        シリーズ
    //! @param[in]  unitcode      ユニットコード
    //! @param[in]  unitcodeex    ユニットコード拡張
    //! 
    //! @return                   パネルタイプ
    //----------------------------------------------------------
    private GXSysSimSupport.UnitPanelType _getpaneltype( UInt16 series, UInt16 unitcode, UInt16 unitcodeex )
    {
      // A new support object and list are built on every call, with no caching. A caller that runs
      // several predicates for one unit repeats the full scan each time.
      GXSysSimSupport g = new GXSysSimSupport();
      List<GXSysSimSupport.GXSysSimInfo> l = g.GetSysSimSupportList();
      // Returned unchanged when the list is empty or no entry matches, which is how unsupported
      // units are reported.
      GXSysSimSupport.UnitPanelType paneltype = GXSysSimSupport.UnitPanelType.NONTYPE;

      // Supportリストの数分
      for ( int i = 0; i < l.Count; i++ )
      {
        // The FX5 test is applied to the list entry's unit code, not to the argument, so the
        // matching rule is chosen entry by entry as the loop walks the list.
        if ( EVNORIX3.Common.CPUInfo.IsFX5CPU( l[i].UnitCode ) )
        {
          // FX5 CPUのunitcodeは複数通りあるため、==（完全一致）ではなく、 &（AND）で判定
          if ( ( l[i].Series == series ) && ( l[i].UnitCode == ( unitcode & 0xFF00 ) ) && ( l[i].UnitCodeEX == unitcodeex ) )
          {
            // Only the argument is masked, and the entry's code is compared as is. For example,
            // 0x1234 & 0xFF00 gives 0x1200, which matches an entry of 0x1200, but an FX5 entry
            // with a non-zero low byte could never match. The break means the first matching entry
            // wins.
            paneltype = l[i].SimUnitPanelType;
            // Supportリストに見つかったので抜ける
            break;
          }
        }
        else
        {
          // FX5 CPU以外は完全一致で判定
          if ( ( l[i].Series == series ) && ( l[i].UnitCode == unitcode ) && ( l[i].UnitCodeEX == unitcodeex ) )
          {
            // Series, unit code and extended code must all be equal. Because of the break, a later
            // entry with the same triple is ignored, so list order decides between duplicates.
            paneltype = l[i].SimUnitPanelType;
            // Supportリストに見つかったので抜ける
            break;
          }
        }
      }

      return paneltype;
    }


    //---------------------------------------------------------
    //! @brief      SD未サポートユニットコードかどうか
    //! 
    //! @param[in]  unitcode   ユニットコード
    //---------------------------------------------------------
    public bool IsNotSupportSDPanel(ushort unitcode)
    {
      // Compares the raw unit code with a single constant and does not consult the support list,
      // so series and extended code play no part.
      return unitcode == 0x48A0;
    }

    //---------------------------------------------------------
    //! @brief      Eドライブサイズを返す
    //! 
    //! @param[in]  unitcode   ユニットコード
    //!
    //! @return     Eドライブサイズ
    //---------------------------------------------------------
    public UInt64 GetEDriveSize( ushort unitcode )
    {
      // Despite its name, this holds a numeric size, not a string; it is returned as is.
      ulong strhexsize;

      // Keyed only on the unit code, with several codes sharing one size. For example, 0x4805
      // falls into the same group as 0x4800 and returns 0x0020D400.
      switch ( unitcode )
      {
        // Includes the one code that IsNotSupportSDPanel reports, so that unit still gets a
        // non-zero E drive size here.
        case 0x48A0:
        case 0x48A1:
        case 0x48A2:
          strhexsize = 0x0018CE00ul;
          break;

        case 0x4800:
        case 0x4805:
        case 0x48C0:
          strhexsize = 0x0020D400ul;
          break;

        // The six groups cover different sets of codes. For example, 0x48C1 and 0x48C2 appear in
        // two of the groups, but there is no 0x48C3 or 0x48C4 case, so those codes fall to the
        // default.
        case 0x4801:
        case 0x4806:
        case 0x4841:
        case 0x4851:
        case 0x4891:
        case 0x48C1:
          strhexsize = 0x00511800ul;
          break;

        case 0x4802:
        case 0x4807:
        case 0x4842:
        case 0x4852:
        case 0x4892:
        case 0x48C2:
          strhexsize = 0x00A12000ul;
          break;

        case 0x4803:
        case 0x4808:
        case 0x4843:
        case 0x4853:
        case 0x4893:
          strhexsize = 0x01414000ul;
          break;

        case 0x4804:
        case 0x4809:
        case 0x4844:
        case 0x4854:
        case 0x4894:
          strhexsize = 0x02816000ul;
          break;

        // Any unit code not listed returns 0, so callers cannot tell an unknown code from a
        // zero-sized drive by the value alone.
        default:
          strhexsize = 0;
          break;

      }

      return strhexsize;
    }

    //---------------------------------------------------------
    //! @brief      Gドライブサイズを返す
    //!
    //! @return     Gドライブサイズ
    //---------------------------------------------------------
    public UInt64 GetGDriveSize()
    {
      // The same constant for every unit, since the method takes no parameters.
      return 0x02011000ul;
    }
  }
}
