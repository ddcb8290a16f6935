// The converter's own enums the decompiled part lost, written from their callers (members as the
// part's files name them).
using System;

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>The CPU families whose device addresses the IEC address table converts (bits: an entry may serve both).</summary>
    [Flags]
    public enum CpuType
    {
        FX5U = 1,
        R120 = 2,
    }

    /// <summary>The project element whose data the progress logger is reporting on.</summary>
    public enum ProjectElementType
    {
        Unknown,
        Project,
        Version,
        Header,
        Resource,
        Parameter,
        Task,
        Program,
        FunctionBlock,
        Function,
        Body,
        Transition,
        Action,
        GVL,
        DTV_GVL,
        DUT,
        UserLibrary,
    }

    /// <summary>The kind of a POU.</summary>
    public enum PouType
    {
        PRG,
        FB,
        FUN,
    }

    /// <summary>The language of a POU body.</summary>
    public enum PouLanguage
    {
        IL,
        LD,
        FBD,
        ST,
        SFC,
    }

    /// <summary>The language of one network of an LD/FBD/IL body.</summary>
    public enum NetworkType
    {
        Unknown,
        LD,
        FBD,
        IL,
        IL_SUBROUTINE,
        MIL,
    }

    /// <summary>The kind of an element of an LD/FBD network.</summary>
    public enum BoxType
    {
        Unknown,
        Contact,
        Coil,
        F,
        FB,
        VarIn,
        VarOut,
        VarInOut,
        Label,
        Jump,
        Return,
        Comment,
        Inline,
    }

    /// <summary>The class (section) of a variable declaration.</summary>
    public enum VariableClassType
    {
        Unknown,
        VAR,
        VAR_CONSTANT,
        VAR_INPUT,
        VAR_OUTPUT,
        VAR_INOUT,
        VAR_EXTERNAL,
        VAR_EXTERNAL_CONSTANT,
        VAR_GLOBAL,
        VAR_GLOBAL_CONSTANT,
    }

    /// <summary>The kind of an SFC step.</summary>
    public enum StepType
    {
        NormalStep,
        InitialStep,
        EntryStep,
        ExitStep,
        EndStep,
        MacroStep,
    }

    /// <summary>The kind of an SFC connection that leaves the graph.</summary>
    public enum ConnectType
    {
        Jump,
        JumpLabel,
    }

    /// <summary>The kind of an SFC divergence/convergence.</summary>
    public enum SfcBranchType
    {
        Selection,
        Simultaneous,
    }
}

namespace Mileria.GXW3.Controller.ExternalData.Managed.GIDProgramConverter
{
    /// <summary>A box's compatibility (LdFbdBox.Compatibility; no member is named by the part).</summary>
    public enum BoxCompatibility
    {
    }

    /// <summary>A box's editor mode (LdFbdBox.EditorMode; no member is named by the part).</summary>
    public enum EditorMode
    {
    }
}
