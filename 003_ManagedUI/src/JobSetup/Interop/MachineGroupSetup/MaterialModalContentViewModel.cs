/*
 * Hosts a MaterialModalViewModel as modal content and owns it: Dispose(true) disposes the content
 * first, then hands over to the base host's release. The false path skips the content and goes
 * straight to the base.
 */
using System;
using ManagedUI.Interop;
using Cnc.JobSetup.MachineGroupSetup.Observable;


namespace JobSetup.Interop.MachineGroupSetup
{
   public class MaterialModalContentViewModel : ModalContentHostViewModel
   {
      private void ReleaseManaged()
      {
         MaterialModalViewModel oMaterialModalViewModel = this.TypedContent;
         if (oMaterialModalViewModel != null)
         {
            oMaterialModalViewModel.Dispose();
         }
         GC.KeepAlive(this);
      }

      public override MaterialModalViewModel TypedContent
      {
         get
         {
            return base.TypedContent;
         }
      }

      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
      {
         if (A_0)
         {
            try
            {
               ReleaseManaged();
            }
            finally
            {
               // This sits in finally so the base release still runs when disposing the content
               // throws.
               base.Dispose(true);
            }
         }
         else
         {
            base.Dispose(false);
         }
      }
   }
}
