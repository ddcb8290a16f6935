using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// WorkWindow.Program.Ladder.MamLibのロジックを使うことがない
    /// multi export向けのPlatformAdapter
    /// </summary>
    public class PlatformAdapterMultiExport : PlatformAdapter
    {
        /// <summary>指定エレメントIDで初期化を行う</summary>
        /// <param name="id">エレメントID</param>
        //-----ctor-----
        // Adxdu06020 Warning Fix BEGIN
        public PlatformAdapterMultiExport(ulong id) : base(id)
        {
        }
        // Adxdu06020 Warning Fix END
        // Adxdu08073 ADD_BEGIN
        /// <summary>指定エレメントIDで初期化を行う</summary>
        /// <param name="id">エレメントID</param>
        /// <param name="bConsume">一度だけの逆変換/変換を受け入れるかどうか。
        /// ロジックを見れば分かるが、使い捨てで使わなければ
        /// イメージ版ldとフルサイズ版ldが混在するのでほぼ100%連続使用が
        /// 絶所にこない限り、これを真には出来ない。呼び出し側の関心で
        /// trueを指定しろ。</param>
        //-----ctor-----
        public PlatformAdapterMultiExport(ulong id, bool bConsume)
            : base(id, bConsume)
        {
        }
        // Adxdu08073 ADD_END
    }
}
