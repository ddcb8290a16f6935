using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Cache;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;

using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// WorkWindow.Program.Ladder.MamLibのロジックを使うことがない
    /// ImageClip向けのPlatformAdapter
    /// 
    /// 使う所はtry-catchの性質によるロールバックを伴うので、絶対
    /// にコールしてはならないロジックが用意されている。
    /// Ladder_Editorでは同一フォルダで無名フォルダでグループ化
    /// されているわけでもないのでそのままpublicにするのはどうかと
    /// 思った。pakcageによるcircularity 発生が意識から抜けている。
    /// 
    /// 本来クラス分割より、ephemeral copyを受け入れてくれる、
    /// 単発実行ならびにコールと、
    /// 絶対に複数回活性化してくれないMamLibロジックを明確化、普及させる事を
    /// 優先すべきであった。このケースを受けて、ロジックをこの手間を避ける
    /// ように流演算から同一ケースで独立化する形で変化させて行きたい。
    /// </summary>
    public class PlatformAdapterImageClip : PlatformAdapter
    {
        /// <summary>指定エレメントIDで初期化を行う</summary>
        /// <param name="id">エレメントID</param>
        //-----ctor-----
        // Adxdu06020 Warning Fix BEGIN
        public PlatformAdapterImageClip(ulong id): base(id)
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
        public PlatformAdapterImageClip(ulong id, bool bConsume) : base(id, bConsume)
        {
        }
        // Adxdu08073 ADD_END

        /// <summary>prgModeをイメージ版ladderにそのに使用させてはならない</summary>
        /// <param name="ldBodyId">ラダーボディのID</param>
        /// <param name="type">ユーザユーザプログラム編集種別を表すタグ</param>
        // Adxdu07022 Warning Fix BEGIN
        internal override void SetPrgMode(ulong ldBodyId, LD_MODE_TYPE type)
        // Adxdu07022 WARNING Fix END
        {
            // nop
        }
    }
}
