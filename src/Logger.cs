using System;
using System.IO;

namespace Rennefen
{
    // Appends errors that are not shown to the user to Rennefen.log in the working folder.
    internal static class Logger
    {
        internal static void LogError(string message)
        {
            File.AppendAllText("Rennefen.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
