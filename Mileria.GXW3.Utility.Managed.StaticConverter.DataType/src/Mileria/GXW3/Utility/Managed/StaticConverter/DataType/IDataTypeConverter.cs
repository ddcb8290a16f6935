/*
 * Defines a disposable contract that converts a data type name to an id, an id back to a name, and
 * a name into several other name forms. It also returns lists of start and end numbers for a name.
 */
using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.StaticConverter.DataType
{
    public interface IDataTypeConverter : IDisposable
    {
        ulong ConvertNameToId(string name);

        string ConvertIdToName(ulong id);

        string ConvertNameToName(string name);

        string ConvertNameToDisplayName(string name);

        string ConvertNameToDefName(string name);

        string ConvertNameToLocalizeName(string name);

        string ConvertIECNameToName(string name);

        List<long> ConvertNameToStartNoList(string name);

        List<long> ConvertNameToEndNoList(string name);

        List<long> ConvertNameToStartNoListWithoutInvaild(string name);

        List<long> ConvertNameToEndNoListWithoutInvaild(string name);
    }
}
