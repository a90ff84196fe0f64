// Part of the FineReader Engine stand-in.
using System;
using System.Runtime.InteropServices;

namespace FREngineStandIn
{
    /// <summary>
    /// Hands the stand-in's managed objects out as COM objects (RCWs), as the engine does, so that
    /// the OCR library can release them with Marshal.ReleaseComObject and meet them through its own
    /// declarations of the engine's interfaces.
    /// </summary>
    internal static class Com
    {
        [DllImport("libFREngine.so")]
        private static extern IntPtr CopyInterface(IntPtr itf, int slots, ref Guid iid);

        /// <summary>
        /// A COM interface pointer of type T to obj, that Mono does not take for one of its own.
        /// </summary>
        public static IntPtr GetInterface<T>(T obj)
        {
            var itf = Marshal.GetComInterfaceForObject(obj, typeof(T));
            var iid = typeof(T).GUID;
            // IUnknown's 3 and IDispatch's 4 slots come before the interface's own methods.
            return CopyInterface(itf, 7 + typeof(T).GetMethods().Length, ref iid);
        }

        public static T Wrap<T>(T obj) where T : class
        {
            if (obj == null || Marshal.IsComObject(obj))
                return obj;
            var itf = GetInterface(obj);
            var rcw = (T)Marshal.GetObjectForIUnknown(itf);
            Marshal.Release(itf);
            return rcw;
        }
    }
}
