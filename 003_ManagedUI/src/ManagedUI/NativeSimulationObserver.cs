/*
 * Owns a native observer handle that reset rebinds to a SimulationObserverSource through
 * NativeMethods. Disposal uses the same two paths as the other native wrappers.
 */
using System;
using NativeInterop;

namespace ManagedUI
{
    namespace Interop
    {
        public sealed unsafe partial class NativeSimulationObserver : IDisposable
        {
            private NativeHandle* pPtr;

            ~NativeSimulationObserver()
            {
                Dispose(false);
            }

            /// <summary>
            /// disposing is true for a Dispose() call, which routes to ReleaseOnDispose; it is
            /// false from the finalizer, which routes to ReleaseOnFinalize.
            /// </summary>
            protected void Dispose(bool disposing)
            {
                if (disposing)
                {
                    ReleaseOnDispose();
                }
                else
                {
                    ReleaseOnFinalize();
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            public void reset(SimulationObserverSource* ptr)
            {
                NativeMethods.ResetSimulationObserver(pPtr, ptr);
            }
        }
    }
}
