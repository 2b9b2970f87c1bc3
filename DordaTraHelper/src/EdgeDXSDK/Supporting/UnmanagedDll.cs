/*
 * Owns a handle to a native library loaded from a file path, resolves exported functions from it
 * as managed delegates, and frees the library when the handle is released. As a SafeHandle that
 * treats 0 and -1 as invalid and owns its handle, it frees the library through ReleaseHandle on
 * dispose or finalization. LoadDLL must succeed before GetFunction is used, since exports are
 * looked up on the stored handle.
 */
namespace DordaTraHelper.EdgeDXSDK.Supporting
{
    using System;
    using Common.Logging;
    using Microsoft.Win32.SafeHandles;
    using System.IO;
    using System.Runtime.InteropServices;

    public class UnmanagedDll : SafeHandleZeroOrMinusOneIsInvalid
    {
        public UnmanagedDll() : base(true)
        {
        }

        public bool LoadDLL(string libraryName)
        {
            if (string.IsNullOrEmpty(libraryName))
            {
                Logger.Log(LoggingLevel.Warning, $"Unable to Load library: '{libraryName}'. Library name is null or empty.");
                return false;
            }

            // Environment references such as %ProgramFiles% are expanded before the existence
            // check, so the check and the load both use the real path.
            var expandedPath = Environment.ExpandEnvironmentVariables(libraryName);

            Logger.Log(LoggingLevel.Information, $"Loading library:'{expandedPath}'.");

            if (!File.Exists(expandedPath))
            {
                Logger.Log(LoggingLevel.Warning, $"Unable to Load library: '{libraryName}'. As the library does not exist.");
                return false;
            }

            try
            {
                // NativeLibrary.Load throws when the library cannot be loaded; those failures are
                // logged as critical in the catch block and reported as false.
                var ptr = NativeLibrary.Load(expandedPath);

                if (ptr == IntPtr.Zero)
                {
                    Logger.Log(LoggingLevel.Warning, $"Failed to load: '{libraryName}'. Error: '{Marshal.GetLastWin32Error()}'.");
                    return false;
                }

                // Storing the pointer makes the handle valid, so disposal later frees the library
                // through ReleaseHandle.
                SetHandle(ptr);
                return true;
            }
            catch (Exception exception)
            {
                Logger.Log(LoggingLevel.Critical, exception, $"Failed to load: '{libraryName}'.");
                return false;
            }
        }

        /// <summary>
        /// Returns null when the export is missing. T must match the native function's signature,
        /// because the pointer is wrapped as given.
        /// </summary>
        public T? GetFunction<T>(string functionName) where T : Delegate
        {
            if (!NativeLibrary.TryGetExport(this.handle, functionName, out var ptr))
            {
                Logger.Log(LoggingLevel.Warning, $"GetProcAddress: '{functionName}' Error: '{Marshal.GetLastWin32Error()}'.");
                return null;
            }

            Logger.Log(LoggingLevel.Information, $"Loading function: '{functionName}', Ptr: '{ptr}'.");

            return Marshal.GetDelegateForFunctionPointer<T>(ptr);
        }

        protected override bool ReleaseHandle()
        {
            Logger.Log(LoggingLevel.Information, "Unloading Dll.");

            var ptr = handle;

            // Only a handle set by a successful LoadDLL is freed.
            if (!IsInvalid)
            {
                Logger.Log(LoggingLevel.Information, $"Unloading Dll, it has been loaded.");
                NativeLibrary.Free(ptr);
                return true;
            }
            else
            {
                Logger.Log(LoggingLevel.Information, $"Unloading Dll, it has not been loaded.");
                return false;
            }
        }
    }
}
