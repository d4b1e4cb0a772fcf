// Stand-in for UnityEngine.Debug: logs to the standard error stream.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogException(Exception exception) => Console.Error.WriteLine($"Exception: {exception.GetType().Name}: {exception.Message}");
    }
}
