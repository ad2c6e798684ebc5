/*
 * Handles disposal for a stock model reference view model. A disposing call sets the instance's
 * disposed flag, and the base disposal, which releases the native model and observer handles, runs
 * in a finally. A finalizer-path call goes straight to base.Dispose(false).
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
namespace JobSetup.Interop
{
    public partial class StockModelReferenceViewModel : ModelViewModelBase2
    {
        private bool m_IsDisposed;
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
