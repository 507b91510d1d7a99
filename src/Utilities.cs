using System.Drawing;

namespace Rennefen
{
    internal static class Utilities
    {
        // Back colour of a grid row as loaded or saved.
        internal static Color LoadDefaultColor() => Color.White;

        // Back colour of a grid row that is refused or not yet saved.
        internal static Color LoadUnsavedColor() => Color.LightPink;
    }
}
