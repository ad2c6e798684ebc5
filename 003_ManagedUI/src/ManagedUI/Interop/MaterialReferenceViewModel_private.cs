/*
 * Base for a single material reference view model, following the same scheme as the list dialog
 * base. It holds a native model handle and an observer handle and raises notification events. Its
 * release calls the registered command and property setters with null before resetting the native
 * model. Dispose(true) then disposes the observer and model handles, the model last, each in
 * finally so a failing step does not skip the next. The model handle reads the IMaterialReference
 * pointer from its native block; the observer handle is only reset with new arguments or disposed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;


namespace ManagedUI.Interop
{
   [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
   public partial class ModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
   {
      /// <summary>
      /// Backing store for both events; they are read into locals before being invoked.
      /// </summary>
      private PropertyChangedEventHandler m_PropertyChanged;
      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
      protected readonly MaterialReferenceHandle m_spNativeModel;
      private readonly MaterialReferenceObserverHandle m_spModelObserverImpl;
      private bool m_IsDisposed;
      /// <summary>
      /// Combined command setters, run once with null on release and then cleared.
      /// </summary>
      private Action<ICommand> m_CommandDestroyer;
      /// <summary>
      /// Setters of differing parameter types; each is invoked with a single null argument on
      /// release, and the list is left as it is.
      /// </summary>
      private readonly List<Delegate> m_PropertyDestroyers;

      private void ReleaseManaged()
      {
         // Example: with two commands registered, one Invoke(null) calls both setters with null,
         // then the field becomes null.
         Action<ICommand> oAction = m_CommandDestroyer;
         if (oAction != null)
         {
            oAction.Invoke(null);
            m_CommandDestroyer = null;
         }
         List<Delegate>.Enumerator oEnumerator = m_PropertyDestroyers.GetEnumerator();
         if (oEnumerator.MoveNext())
         {
            do
            {
               Delegate destroyer = oEnumerator.Current;
               object[] arguments = new object[1];
               arguments[0] = null;
               destroyer.DynamicInvoke(arguments);
            }
            while (oEnumerator.MoveNext());
         }
         // Reset after the setters, so the properties are cleared while the native model is still
         // held.
         m_spNativeModel.reset();
         if (!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

      private void ReleaseUnmanaged()
      {
      }

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Subscribe and unsubscribe lock this instance; the combined delegate is stored back each
         // time.
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
            GC.KeepAlive(this);
         }
      }

      [System.Runtime.CompilerServices.SpecialName]
      protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
      {
         // Local copy so the null check and the call see the same handler list.
         PropertyChangedEventHandler handler = this.m_PropertyChanged;
         if (handler != null)
         {
            handler.Invoke(value0, value1);
         }
      }

      public virtual void RaisePropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

      /// <summary>
      /// Get-only with no body, so it can only be set in a constructor or overridden.
      /// </summary>
      public virtual bool HasErrors
      {
         [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
         get;
      }

      public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
            GC.KeepAlive(this);
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
            GC.KeepAlive(this);
         }
      }

      [System.Runtime.CompilerServices.SpecialName]
      protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
      {
         EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChanged;
         if (handler != null)
         {
            handler.Invoke(value0, value1);
         }
      }

      /// <summary>
      /// The pointer comes from the model handle; KeepAlive holds this object reachable until the
      /// read has finished.
      /// </summary>
      public unsafe IMaterialReference* RawNativeModel
      {
         get
         {
            IMaterialReference* materialReference = m_spNativeModel.GetMaterialReference();
            GC.KeepAlive(this);
            return materialReference;
         }
      }

      /// <summary>
      /// Only the managed path does work here; the false path returns without touching the handles.
      /// </summary>
      [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
      {
         if (A_0)
         {
            try
            {
               ReleaseManaged();
            }
            finally
            {
               try
               {
                  m_spModelObserverImpl.Dispose();
               }
               finally
               {
                  m_spNativeModel.Dispose();
               }
            }
         }
      }

      /// <summary>
      /// Runs the managed release, then turns off finalization for this object.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }

      public void RaiseErrorsChanged(string propertyName)
      {
         raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
      }
   }
}

public sealed partial class MaterialReferenceHandle : IDisposable
{
   /// <summary>
   /// Block pointer whose first slot GetMaterialReference and op_MemberSelection both read as the
   /// IMaterialReference pointer.
   /// </summary>
   private unsafe NativeInterop.Block16Record19* pPtr;

   public unsafe IMaterialReference* GetMaterialReference()
   {
      IMaterialReference* materialReference = *(IMaterialReference**)pPtr;
      GC.KeepAlive(this);
      return materialReference;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public unsafe IMaterialReference* op_MemberSelection()
   {
      IMaterialReference* materialReference = *(IMaterialReference**)pPtr;
      GC.KeepAlive(this);
      return materialReference;
   }

   /// <summary>
   /// ModelViewModelBase calls this from ReleaseManaged, before Dispose releases the handle.
   /// </summary>
   public unsafe void reset()
   {
      NativeMethods.ResetMaterialReference(pPtr);
      GC.KeepAlive(this);
   }

   [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
   protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
   {
      if (A_0)
      {
         ReleaseManaged();
      }
      else
      {
         ReleaseUnmanaged();
      }
   }

   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }
}

public sealed partial class MaterialReferenceObserverHandle : IDisposable
{
   private unsafe NativeInterop.Block16Record71* pPtr;

   [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
   protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
   {
      if (A_0)
      {
         ReleaseManaged();
      }
      else
      {
         ReleaseUnmanaged();
      }
   }

   public void Dispose()
   {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
   }

   /// <summary>
   /// Hands the block and the caller's argument block to the native observer reset.
   /// </summary>
   public unsafe void reset(ManagedUI.Interop.NativeModelObserverArgs* ptr)
   {
      NativeMethods.ResetModelObserver(pPtr, ptr);
      GC.KeepAlive(this);
   }
}
