/*
 * Nop carries only an Id. FixedNumberNop adds a Number that defaults to 1, and it equals any other
 * FixedNumberNop with the same Number whatever its Id. TilNop adds a Mod that defaults to 100 and
 * keeps reference equality.
 */
namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel
{
    /// <summary>
    /// Nop
    /// </summary>
    public class Nop
    {
        public Id Id { get; set; }

        public Nop(Id id) {
            Id = id;
        }
    }

    /// <summary>
    /// 固定値Nop
    /// </summary>
    public class FixedNumberNop : Nop
    {
        public int Number { get; set; }

        public FixedNumberNop(Id id, int number = 1) : base(id) {
            Number = number;
        }

        public override int GetHashCode()
        {
            return Number.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            FixedNumberNop nop = obj as FixedNumberNop;
            return nop != null && Number == nop.Number;
        }
    }

    /// <summary>
    /// TIL文用Nop
    /// </summary>
    public class TilNop : Nop
    {
        public int Mod { get; set; }

        public TilNop(Id id, int mod = 100) : base(id) {
            Mod = mod;
        }
    }
}
