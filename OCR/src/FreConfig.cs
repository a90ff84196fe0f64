using System;
using System.Configuration;
using System.Runtime.InteropServices;

namespace OCR
{
    /// <summary>
    /// Where the engine lies and how it is started, from the application's appSettings.
    /// </summary>
    public static class FreConfig
    {
        /// <summary>
        /// The folder that holds the engine's FREngine.dll: appSettings "FREngineDllFolder", else the
        /// application's folder.
        /// </summary>
        public static string GetDllFolder()
        {
            return ConfigurationManager.AppSettings["FREngineDllFolder"] ?? AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// The developer serial number from appSettings "FREngineDeveloperSN", empty when unset.
        /// </summary>
        public static string GetDeveloperSN()
        {
            return ConfigurationManager.AppSettings["FREngineDeveloperSN"] ?? String.Empty;
        }

        /// <summary>
        /// Throws the matching exception for a failed HRESULT.
        /// </summary>
        public static void CheckAbbyHResult(int hRes)
        {
            Marshal.ThrowExceptionForHR(hRes);
        }
    }
}
