/*
 * Value key built from devCode, extCode and extNo. Two keys are equal when all three fields match,
 * and equal keys give the same hash code, so the key works in hash-based collections.
 */
using System;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex
{
   internal class DataBlockListKey : IEquatable<DataBlockListKey>
   {
      // コンストラクタ
      public DataBlockListKey( byte devCode, byte extCode, uint extNo )
      {
         this.devCode = devCode;
         this.extCode = extCode;
         this.extNo = extNo;
      }


      // プロパティ：機器コード
      public byte devCode { get; set; }
      // プロパティ：付随コード
      public byte extCode { get; set; }
      // プロパティ：付随番号
      public uint extNo { get; set; }


      // IEqutableメンバ
      public bool Equals( DataBlockListKey obj )
      {
         // パラメータがnulの場合はfalse
         if( obj == null ) {
            return false;
         }

         // パラメータと自インスタンスの値を比較
         return (this.devCode == obj.devCode) && (this.extCode == obj.extCode) && (this.extNo == obj.extNo);
      }


      // IEqutableメンバ
      public override bool Equals( object obj )
      {
         // Any argument that is not a DataBlockListKey, including null, becomes null through "as"
         // and yields false.
         return Equals( obj as DataBlockListKey );
      }


      // ハッシュコード取得
      public override int GetHashCode()
      {
         // The hash uses the same three fields as Equals. Because the fields are settable,
         // changing one after the key is stored in a hash collection changes its hash.
         return new Tuple<byte, byte, uint>( this.devCode, this.extCode, this.extNo ).GetHashCode();
      }
   }
}
