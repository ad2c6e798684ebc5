/*
 * Owns a native block whose first pointer-sized slot is read as an ISimulation.IEditablePosition
 * pointer on every get. reset passes the block to NativeMethods.ResetEditablePosition, and
 * disposal picks ReleaseOnDispose or ReleaseOnFinalize by path.
 */
using System;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI
{
    namespace Interop
    {
        //! ManagedC++用の IEditablePosition のラップクラス
        public sealed unsafe partial class NativePositionHandle : IDisposable
        {
            private Block16Record24* pPtr;

            public ISimulation.IEditablePosition* get()
            {
                return *(ISimulation.IEditablePosition**)pPtr;
            }

            public ISimulation.IEditablePosition* op_MemberSelection()
            {
                return *(ISimulation.IEditablePosition**)pPtr;
            }

            public void reset()
            {
                NativeMethods.ResetEditablePosition(pPtr);
            }

            ~NativePositionHandle()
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
                // Suppressing finalization after an explicit release stops the finalizer from
                // running ReleaseOnFinalize on the same block afterwards.
                GC.SuppressFinalize(this);
            }
        }
    }
}
