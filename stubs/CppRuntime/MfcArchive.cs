// Stand-in for MFC's CArchive and its exceptions, as the decompiled C++/CLI parts use them: a
// binary archive over an in-memory stream, storing or loading (bit 0 of m_nMode set = loading).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public unsafe struct CArchive
{
    public const int store = 0;
    public const int load = 1;

    public int m_nMode;

    /// <summary>Handle of the stream in the archive table.</summary>
    public int m_hStream;

    private static readonly List<Stream> s_Streams = new List<Stream> { null };

    /// <summary>Opens an archive over <paramref name="stream"/>; the block comes from MfcHeap.</summary>
    public static CArchive* Open(Stream stream, int mode)
    {
        CArchive* ar = (CArchive*)MfcHeap.Alloc((uint)sizeof(CArchive));
        ar->m_nMode = mode;
        lock (s_Streams)
        {
            s_Streams.Add(stream);
            ar->m_hStream = s_Streams.Count - 1;
        }
        return ar;
    }

    public static void Close(CArchive* ar)
    {
        lock (s_Streams)
        {
            s_Streams[ar->m_hStream] = null;
        }
        MfcHeap.Free(ar);
    }

    public static void Write(CArchive* ar, void* buffer, uint count)
    {
        if ((ar->m_nMode & load) != 0)
        {
            throw new CArchiveException(CArchiveException.readOnly);
        }
        Stream stream = GetStream(ar);
        byte[] data = new byte[count];
        Marshal.Copy((IntPtr)buffer, data, 0, (int)count);
        stream.Write(data, 0, (int)count);
    }

    /// <summary>Reads up to <paramref name="count"/> bytes and returns how many were read.</summary>
    public static uint Read(CArchive* ar, void* buffer, uint count)
    {
        if ((ar->m_nMode & load) == 0)
        {
            throw new CArchiveException(CArchiveException.writeOnly);
        }
        Stream stream = GetStream(ar);
        byte[] data = new byte[count];
        int total = 0;
        int read;
        while (total < count && (read = stream.Read(data, total, (int)count - total)) > 0)
        {
            total += read;
        }
        Marshal.Copy(data, 0, (IntPtr)buffer, total);
        return (uint)total;
    }

    private static Stream GetStream(CArchive* ar)
    {
        lock (s_Streams)
        {
            Stream stream = ar->m_hStream > 0 && ar->m_hStream < s_Streams.Count ? s_Streams[ar->m_hStream] : null;
            if (stream == null)
            {
                throw new CArchiveException(CArchiveException.genericException);
            }
            return stream;
        }
    }
}

/// <summary>MFC CArchiveException: the cause numbers are MFC's.</summary>
public class CArchiveException : Exception
{
    public const int none = 0;
    public const int genericException = 1;
    public const int readOnly = 2;
    public const int endOfFile = 3;
    public const int writeOnly = 4;
    public const int badIndex = 5;
    public const int badClass = 6;
    public const int badSchema = 7;

    public int m_cause;

    public string m_strFileName;

    public CArchiveException(int cause, string fileName = null)
        : base("Archive exception, cause " + cause + ".")
    {
        m_cause = cause;
        m_strFileName = fileName;
    }
}

/// <summary>MFC CInvalidArgException.</summary>
public class CInvalidArgException : ArgumentException
{
    public CInvalidArgException()
        : base("Invalid argument.")
    {
    }
}
