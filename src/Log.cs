/*
 * Forwards messages at each BepInEx log level to one shared ManualLogSource. Init must be called
 * first, as the plugin's Awake does, because every method uses _logSource directly.
 */
using BepInEx.Logging;

namespace EasyLocateTeleporter
{
    public static class Log
    {
        public static void Init(ManualLogSource processLogger)
        {
            _logSource = processLogger;
        }

        /// <summary>
        /// Only Init assigns it here, but it is public, so other code can also reach the source.
        /// </summary>
        public static ManualLogSource _logSource;

        public static void LogDebug(object message)
        {
            _logSource.LogDebug(message);
        }

        public static void LogError(object message)
        {
            _logSource.LogError(message);
        }

        public static void LogFatal(object message)
        {
            _logSource.LogFatal(message);
        }

        public static void LogInfo(object message)
        {
            _logSource.LogInfo(message);
        }

        public static void LogMessage(object message)
        {
            _logSource.LogMessage(message);
        }

        public static void LogWarning(object message)
        {
            _logSource.LogWarning(message);
        }
    }
}
