namespace Mileria.GXW3.Controller.ExternalData.Managed.SfcGraphConverter.Model
{
    // The base types of the SFC list model that no part holds. The model's classes name them as
    // their bases next to a base class (StepSpecList : ListBase<StepSpec>, Syntax), and ListBase<T>
    // takes TransitionSpec for T where T : SfcObject, so all four are interfaces.

    /// <summary>Every object of the SFC model.</summary>
    public interface SfcObject
    {
    }

    /// <summary>An object the parse-tree translator builds from the list's syntax.</summary>
    public interface Syntax : SfcObject
    {
    }

    /// <summary>The transition part of a step definition.</summary>
    public interface TransitionSpec : SfcObject
    {
    }

    /// <summary>Where a transition leads: one step, several at once, or a jump.</summary>
    public interface TransitionAction : SfcObject
    {
    }
}
