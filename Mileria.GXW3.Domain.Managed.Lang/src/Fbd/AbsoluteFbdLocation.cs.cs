/*
 * Ties an FBD position to a POU and block by adding an FbdLocation to the location held by the
 * base class. Equality, hashing and text all combine the FBD part with the base part.
 */
using System;

namespace Mileria.GXW3.Domain.Managed.Lang.Fbd
{
    public class AbsoluteFbdLocation : AbsoluteBlockLocation
    {
        /// <summary>
        /// Fbdにおける抽象的な位置
        /// </summary>
        public FbdLocation FbdLocation
        {
            get;
            set;
        }

        /// <summary>
        /// AbsoluteFbdLocationの初期化
        /// </summary>
        /// <param name="pouLocation">回路が属するPOUの位置</param>
        /// <param name="blockLocation">回路が属するブロックの位置</param>
        /// <param name="fbdLocation">Fbdにおける抽象的な位置</param>
        public AbsoluteFbdLocation(PouLocation pouLocation, BlockLocation blockLocation, FbdLocation fbdLocation)
            : base(pouLocation, blockLocation)
        {
            this.FbdLocation = fbdLocation;
        }

        /// <summary>
        /// 等しいか調査
        /// FbdLocationが等しく、かつ基底の位置が等しければ真
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>結果</returns>
        public override bool Equals(object obj)
        {
            AbsoluteFbdLocation target = obj as AbsoluteFbdLocation;
            if (target == null)
                return false;

            // The FBD part is compared first, then the base-class comparison decides. FbdLocation
            // must not be null, since its Equals is called on it directly.
            if (!FbdLocation.Equals(target.FbdLocation))
                return false;

            return base.Equals(obj);
        }

        /// <summary>
        /// ハッシュ値を生成する
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Equal objects have equal FbdLocation and base parts, so XORing the two hashes keeps
            // GetHashCode consistent with Equals.
            return FbdLocation.GetHashCode() ^ base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString() + ":" + FbdLocation.ToString();
        }
    }
}
