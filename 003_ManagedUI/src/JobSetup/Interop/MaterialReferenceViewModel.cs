/*
 * Wraps a material reference on top of ModelViewModelBase and adds only a disposed flag.
 * Dispose(true) sets the flag and then, in finally, runs the base teardown of setters and native
 * handles. Dispose(false) forwards to the base, whose false path does nothing.
 */
using ManagedUI.Interop;
using JobSetup.Interop;
using Cnc.JobSetup.MachineGroupSetup.Observable;


namespace JobSetup.Interop
{
   public partial class MaterialReferenceViewModel : ModelViewModelBase
   {
      private bool m_IsDisposed;

      private void ReleaseManaged()
      {
         if (!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

      private void ReleaseUnmanaged()
      {
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
      {
         if (A_0)
         {
            try
            {
               if (!m_IsDisposed)
               {
                  m_IsDisposed = true;
               }
            }
            finally
            {
               base.Dispose(true);
            }
         }
         else
         {
            try
            {
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }
   }
}
