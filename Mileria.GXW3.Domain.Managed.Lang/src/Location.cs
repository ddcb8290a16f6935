using System;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ロケーション
    /// </summary>
    public abstract class Location
    {
        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            // The base class treats every location as equal and hashes to 0. Subclasses add their
            // own fields on top of base.Equals and base.GetHashCode, so the base adds nothing to
            // the comparison.
            return true;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }

    /// <summary>
    /// IDベースのロケーション
    /// </summary>
    public abstract class IdLocation : Location
    {
        /// <summary>
        /// ID
        /// </summary>
        public Id Id { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        public IdLocation(Id id)
            : base()
        {
            Id = id;
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            // Compares IDs with Id.Equals, so the concrete ID class decides equality. A null Id
            // here throws, even though ToString handles null.
            IdLocation il = obj as IdLocation;
            return (il != null && this.Id.Equals(il.Id) && base.Equals(obj));
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // XOR with the base hash of 0 leaves the ID's hash unchanged.
            return this.Id.GetHashCode() ^ base.GetHashCode();
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            if (this.Id == null)
                return this.GetType().ToString() + "(null)";
            return this.Id.ToString();
        }
    }

    /// <summary>
    /// POUロケーション
    /// </summary>
    public class PouLocation : IdLocation
    {
        /// <summary>
        /// POUのID
        /// </summary>
        public Id PouId { get { return Id; } set { Id = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouId">POUのID</param>
        public PouLocation(Id pouId)
            : base(pouId)
        {
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            // The type check keeps a PouLocation from equaling a BlockLocation that holds the same
            // ID. It checks only this object's side, so the argument may be a subclass.
            return obj is PouLocation && base.Equals(obj);
        }

    }
    /// <summary>
    /// ブロックロケーション
    /// </summary>
    public class BlockLocation : IdLocation
    {
        /// <summary>
        /// ブロックのID
        /// </summary>
        public Id BlockId { get { return Id; } set { Id = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="blockId">ブロックのID</param>
        public BlockLocation(Id blockId)
            : base(blockId)
        {
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            // Mirrors PouLocation: a block location equals only BlockLocation instances with the
            // same ID.
            return obj is BlockLocation && base.Equals(obj);
        }
    }

    /// <summary>
    /// 絶対的ロケーション
    /// </summary>
    public abstract class AbsoluteLocation : Location
    {
        /// <summary>
        /// POUロケーション
        /// </summary>
        public PouLocation PouLocation { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouLocation">POUロケーション</param>
        public AbsoluteLocation(PouLocation pouLocation)
            : base()
        {
            PouLocation = pouLocation;
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            AbsoluteLocation al = obj as AbsoluteLocation;
            // Equality depends only on the POU location. Subclasses add their own parts before
            // calling this.
            return (al != null && this.PouLocation.Equals(al.PouLocation));
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return this.PouLocation.GetHashCode() ^ base.GetHashCode();
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            if (this.PouLocation == null)
                return "AbsoluteLocation(null)";

            return this.PouLocation.ToString();
        }
    }
    /// <summary>
    /// 絶対的ブロックロケーション
    /// </summary>
    public class AbsoluteBlockLocation : AbsoluteLocation
    {
        /// <summary>
        /// ブロックロケーション
        /// </summary>
        public BlockLocation BlockLocation { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouLocation">POUロケーション</param>
        /// <param name="blockLocation">ブロックロケーション</param>
        public AbsoluteBlockLocation(PouLocation pouLocation, BlockLocation blockLocation)
            : base(pouLocation)
        {
            BlockLocation = blockLocation;
        }

        /// <summary>
        /// 比較
        /// </summary>
        public override bool Equals(object obj)
        {
            AbsoluteBlockLocation abl = obj as AbsoluteBlockLocation;
            // A block location is equal only when both the block and the POU part match. The block
            // part is compared first.
            return (abl != null && this.BlockLocation.Equals(abl.BlockLocation) && base.Equals(abl));
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            return this.BlockLocation.GetHashCode() ^ base.GetHashCode();
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            // Formatted as POU, then a colon, then the block. A null BlockLocation throws here.
            return base.ToString() + ":" + this.BlockLocation.ToString();
        }
    }

    /// <summary>
    /// 文字列ロケーション
    /// </summary>
    public class StringLocation : Location
    {
        /// <summary>
        /// 開始位置
        /// </summary>
        public int From { get; set; }
        /// <summary>
        /// 長さ
        /// </summary>
        public int Length { get; set; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="from">開始位置</param>
        /// <param name="length">長さ</param>
        public StringLocation(int from, int length = 0)
            : base()
        {
            // From is a start offset and Length a character count that defaults to 0. For example,
            // (5, 3) covers offsets 5 to 7.
            From = from;
            Length = length;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // XOR of both values, so (2, 3) and (3, 2) share a hash but are not equal.
            return From.GetHashCode() ^ Length.GetHashCode();
        }

        /// <summary>
        /// 同値性の判定
        /// </summary>
        public override bool Equals(object obj)
        {
            StringLocation location = obj as StringLocation;
            if (location != null)
            {
                if (From.Equals(location.From))
                {
                    return Length.Equals(location.Length);
                }
            }
            return false;
        }
        /// <summary>
        /// デバッグ情報を返す
        /// </summary>
        public override string ToString()
        {
            return "StringLocation(" + From.ToString() + "," + Length.ToString() + ")";
        }
    }
}
