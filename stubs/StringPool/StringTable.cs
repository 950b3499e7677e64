// Stand-in for the program's pool of hidden strings. It decodes nothing and holds no text:
// each call returns its offset as an invariant decimal string, a key that names the entry.
// Resource lookups use these keys; formats and names that need the real text stop short.
using System.Globalization;

namespace StringPool
{
    internal static class StringTable
    {
        public static string Get(int offset)
        {
            return offset.ToString(CultureInfo.InvariantCulture);
        }
    }
}
