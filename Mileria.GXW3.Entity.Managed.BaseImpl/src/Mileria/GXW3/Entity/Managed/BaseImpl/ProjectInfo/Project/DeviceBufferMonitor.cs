/*
 * Partial class that adds to ProjectData a group of virtual get and set methods plus private
 * unsafe helpers that move data between managed objects and native memory. The DisplayTypeData
 * helpers copy six fields one to one in either direction through a raw pointer to
 * _DisplayTypeData. The string helpers read a native list given as a pair of 32-bit addresses that
 * bound a run of 24-byte string elements, convert each element to a managed string and append it
 * to a list supplied by the caller.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
  public partial class DeviceBufferMonitor : ProjectData, IDeviceBufferMonitor
  {
    #region コンストラクタ
    /// <summary>
    /// コンストラクタ。
    /// </summary>
    public DeviceBufferMonitor()
    {
    }
    #endregion

    #region メソッド定義
    /// <summary>
    /// デバイスメモリ一括操作中に実行した操作を履歴ウィンドウに表示する／しないを設定する
    /// </summary>
    /// <param name="bDevMemRangeRWHistory">デバイスメモリ一括操作中に実行した操作を履歴ウィンドウに表示するか</param>
    public virtual void SetDevMemRangeRWHistory( Boolean bDevMemRangeRWHistory )
    {
    }

    /// <summary>
    /// デバイスメモリ一括操作中に実行した操作を履歴ウィンドウに表示する／しないを取得する
    /// </summary>
    /// <returns>デバイスメモリ一括操作中に実行した操作を履歴ウィンドウに表示するか</returns>
    public virtual Boolean GetDevMemRangeRWHistory()
    {
      return false;
    }

    /// <summary>
    /// グローバルデバイス保持
    /// </summary>
    public virtual void SetSelectedGlobal( Boolean bSelectedGlobal )
    {
    }

    /// <summary>
    /// グローバルデバイス保持
    /// </summary>
    public virtual Boolean GetSelectedGlobal()
    {
      return false;
    }

    /// <summary>
    /// プログラムファイル名保持
    /// </summary>
    public virtual void SetProgramFileName( String ProgramFileName )
    {
    }

    /// <summary>
    /// プログラムファイル名保持
    /// </summary>
    public virtual String GetProgramFileName()
    {
      return null;
    }

    /// <summary>
    /// エクスポートデバイス範囲保持
    /// </summary>
    public virtual void SetExpDeviceSet( DeviceSet firstDeviceSet, DeviceSet lastDeviceSet )
    {
    }

    /// <summary>
    /// エクスポート時、デバイスのみなのかをセット
    /// </summary>
    public virtual void SetExportSettingDeviceOnly( Boolean exportSettingDeviceOnly )
    {
    }
    #endregion

    #region その他の関数定義
    /// <summary>
    /// マネージド表示設定データ構造を非マネージド表示設定データ構造に変換する。
    /// </summary>
    /// <param name="inItem">変換対象元のマネージド表示設定データ構造</param>
    /// <param name="outItem">変換後の非マネージド表示設定データ構造</param>
    private unsafe void CnvToNative(
      DisplayTypeData inItem,
      _DisplayTypeData* outItem )
    {
      // 表示タイプ値の設定
      ( *outItem ).DispType = inItem.DispType;
      // データタイプ値の設定
      ( *outItem ).DataType = inItem.DataType;
      // テキストタイプ値の設定
      ( *outItem ).TextType = inItem.TextType;
      // HEXタイプ値の設定
      ( *outItem ).HexType = inItem.HexType;
      // ビット指定順序タイプ値の設定
      ( *outItem ).BitOrderType = inItem.BitOrderType;
      // 表示レコード数値の設定
      ( *outItem ).Points = inItem.Points;
    }

    /// <summary>
    /// 非マネージド文字列リストをマネージド文字列リストに変換する
    /// </summary>
    /// <param name="inList">変換対象元の非マネージド文字列リスト</param>
    /// <param name="outList">変換後のマネージド文字列リスト</param>
    private unsafe void chnk(
      byte * inList,
      List<String> outList)
    {
      // iter holds the address of the current element as an int, so the list's addresses are read
      // as 32-bit values.
      int iter;

      // リストの先頭から、文字列を抽出し、格納する
      iter = * ( int * )inList;
      // end points at the list's second 4-byte slot, which holds the address one past the last
      // element, and that slot is read again on every pass.
      byte * end = inList + sizeof(uint);
      // The loop stops when iter reaches that address: with begin 0x1000 and end 0x1048 it visits
      // 0x1000, 0x1018 and 0x1030, three elements, and when both addresses match the list is empty
      // and nothing is added.
      while ( * ( int * ) end != iter )
      {
        // 文字列変換
        string wkStr = null;
        // 各文字列リストからの参照
        CnvToManaged( ( byte * )iter, out wkStr);
        // Strings are appended in native order after any entries already in outList, because the
        // list is not cleared first.
        outList.Add( wkStr );

        // 次のイテレータに進む（非マネージド文字列1要素分）
        iter += 24;
      }
    }

    /// <summary>
    /// 非マネージド表示設定データ構造をマネージド表示設定データ構造に変換する。
    /// </summary>
    /// <param name="inItem">変換対象元の非マネージド表示設定データ構造</param>
    /// <param name="outItem">変換後のマネージド表示設定データ構造</param>
    private unsafe void CnvToManaged(
      _DisplayTypeData* inItem,
      out DisplayTypeData outItem )
    {
      // マネージド表示設定データ構造のインスタンスを作成
      outItem = new DisplayTypeData();
      // 表示タイプ値の設定
      outItem.DispType = ( *inItem ).DispType;
      // データタイプ値の設定
      outItem.DataType = ( *inItem ).DataType;
      // テキストタイプ値の設定
      outItem.TextType = ( *inItem ).TextType;
      // HEXタイプ値の設定
      outItem.HexType = ( *inItem ).HexType;
      // ビット指定順序タイプ値の設定
      outItem.BitOrderType = ( *inItem ).BitOrderType;
      // 表示レコード数値の設定
      outItem.Points = ( *inItem ).Points;
    }

    /// <summary>
    /// 非マネージド文字列を、マネージド文字列に変換する
    /// </summary>
    /// <param name="inItem">変換対象元の非マネージド文字列</param>
    /// <param name="outItem">変換後のマネージド文字列</param>
    private unsafe void CnvToManaged(
      byte* inItem,
      out String outItem )
    {
      // 非マネージド文字列格納用ポイント変数
      void * tmpInStr;
      // 確保容量が内部バッファを超えている場合
      if ( 8u <= *( uint* )( inItem + 20 ) )
      {
        // 非マネージド文字列ポイント値の指定
        tmpInStr = ( void* )( *( int* )inItem );
      }
      // 内部バッファに収まっている場合
      else
      {
        // When the value read at offset 20 is below 8, the characters sit inline from offset 0, so
        // the element's own address is the string start; at 8 or more, the first 4 bytes hold the
        // address of a separate buffer. PtrToStringUni then reads UTF-16 characters up to the
        // first null.
        tmpInStr = inItem;
      }
      // 文字列型変換
      outItem = Marshal.PtrToStringUni( ( IntPtr )tmpInStr );
    }
    #endregion

  }
}
