// Stand-in for the Windows SDK handle types (windef.h) the decompiled utility parts hold.

/// <summary>Opaque module handle target (HINSTANCE/HMODULE is HINSTANCE__*).</summary>
public struct HINSTANCE__
{
    public int unused;
}
