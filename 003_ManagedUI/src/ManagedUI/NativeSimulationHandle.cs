/*
 * Holds a native block whose first pointer-sized slot is read as the ISimulation pointer, so get
 * and op_MemberSelection return whatever that slot holds at the time of the call. reset hands the
 * block to NativeMethods.ResetSimulation.
 */
using System;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI
{
    namespace Interop
    {
        //! @~Japanese
        //! @brief シミュレーション実行情報を通知するインターフェイスを ManagedC++ で扱うためのラップクラスです。
        public sealed unsafe partial class NativeSimulationHandle : IDisposable
        {
            private Block16Record26* pPtr;

            public ISimulation* get()
            {
                return *(ISimulation**)pPtr;
            }

            public ISimulation* op_MemberSelection()
            {
                return *(ISimulation**)pPtr;
            }

            public void reset()
            {
                NativeMethods.ResetSimulation(pPtr);
            }

            ~NativeSimulationHandle()
            {
                Dispose(false);
            }

            /// <summary>
            /// Explicit disposal goes through ReleaseOnDispose and the finalizer path through
            /// ReleaseOnFinalize. Dispose() suppresses finalization, so the finalizer path does not
            /// follow an explicit release.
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
        }
    }
}
