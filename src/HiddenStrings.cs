using System;

namespace Rennefen
{
    // The program's hidden strings. Their text is not in these sources, so each lookup only
    // names the id it was asked for; the jobs that rest on them fail (README.md).
    internal static class StringTable
    {
        internal static string Get(int id) => throw new NotSupportedException("Hidden string " + id + " is not available.");
    }

    internal static class EncodedStrings
    {
        internal static string Get(int id) => StringTable.Get(id);
    }

    internal static class Common
    {
        internal static readonly HiddenStringList CURRENT_ORGNAME = new HiddenStringList();
    }

    internal sealed class HiddenStringList
    {
        internal string this[int id] => StringTable.Get(id);
    }
}
