/*
 * Owns a native observer block and rebinds it to a PositionObserverSource through
 * NativeMethods.ResetPositionObserver. Explicit Dispose releases through ReleaseOnDispose and
 * cancels finalization; otherwise the finalizer uses ReleaseOnFinalize.
 */
using System;
using NativeInterop;

namespace ManagedUI
{
    namespace Interop
    {
        public sealed unsafe partial class NativePositionObserver : IDisposable
        {
            private Block16Record76* pPtr;

            public void reset(PositionObserverSource* ptr)
            {
                // The source pointer goes straight to native code; nothing is stored on the
                // managed side here.
                NativeMethods.ResetPositionObserver(pPtr, ptr);
            }

            ~NativePositionObserver()
            {
                Dispose(false);
            }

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
        }
    }
}
