/*
 * Stores a MaterialModalViewModel as typed modal content and exposes it as Content, read through
 * the virtual TypedContent so an override changes both. A flag ensures the managed release runs
 * only once, while the base release always follows in finally.
 */
using ManagedUI.Interop;
using System;
using JobSetup.Interop.MachineGroupSetup;


namespace ManagedUI.Interop
{
   public abstract class ModalContentHostViewModel : ModalContentBaseViewModel, IDisposable
   {
      private bool m_IsDisposed;
      private MaterialModalViewModel m_TypedContent;

      /// <summary>
      /// ReleaseUnmanaged is called inside the guard, so a second Dispose(true) does neither.
      /// </summary>
      private void ReleaseManaged()
      {
         if (!m_IsDisposed)
         {
            ReleaseUnmanaged();
            m_IsDisposed = true;
         }
      }

      private void ReleaseUnmanaged()
      {
      }

      public override System.ComponentModel.INotifyPropertyChanged Content
      {
         get
         {
            return this.TypedContent;
         }
      }

      public virtual MaterialModalViewModel TypedContent
      {
         get
         {
            return this.m_TypedContent;
         }
         // Plain store: the previous content is neither disposed nor notified here.
         set
         {
            this.m_TypedContent = value;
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
               base.Dispose(true);
            }
         }
         else
         {
            try
            {
               ReleaseUnmanaged();
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }
   }
}
