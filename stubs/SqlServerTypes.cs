// Stand-in for the SqlServerTypes loader of Microsoft.SqlServer.Types (not to be had on these
// machines): no native spatial libraries exist for Linux and nothing in the program uses
// spatial types, so loading them does nothing.
namespace SqlServerTypes
{
    public static class Utilities
    {
        public static void LoadNativeAssemblies(string rootApplicationPath)
        {
        }
    }
}
