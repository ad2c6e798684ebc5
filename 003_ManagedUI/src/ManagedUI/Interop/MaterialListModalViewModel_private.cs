/*
 * Base for the material list dialog's view model: it keeps a native list model and observer
 * through handle objects, raises property and error-change notifications, and tears down in a
 * fixed order. Derived classes register setters for their properties and commands. On
 * Dispose(true) the command setters are called once with null and each property setter is called
 * with null through DynamicInvoke. The native model is then reset, and finally the observer and
 * model handles are disposed. The handle classes below wrap raw native blocks and expose reset and
 * Dispose over NativeMethods.
 */
using JobSetup.Interop;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using ManagedUI.Interop;
using System;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using System.Windows.Input;
using ManagedUI;
using JobSetup.Interop.MachineGroupSetup;


namespace ManagedUI.Interop
{
   [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
   public partial class ListModalViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
   {
      /// <summary>
      /// Held for the whole life of the object; ReleaseManaged resets it and Dispose then disposes
      /// it, in that order.
      /// </summary>
      protected readonly MaterialListModalHandle m_spNativeModel;
      private readonly ListModalObserverHandle m_spModelObserverImpl;
      private bool m_IsDisposed;
      /// <summary>
      /// Multicast: each RegisterCommandDestroyer call adds another setter, and one null invocation
      /// runs them all.
      /// </summary>
      private Action<ICommand> m_CommandDestroyer;
      /// <summary>
      /// Typed as Delegate because the registered setters have different parameter types; they are
      /// run with DynamicInvoke.
      /// </summary>
      private readonly List<Delegate> m_PropertyDestroyers;
      private PropertyChangedEventHandler m_PropertyChanged;
      private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

      private void ReleaseManaged()
      {
         // Calling with null runs every combined setter with a null command. The field is then
         // cleared so a second release does not call them again.
         Action<ICommand> oAction = m_CommandDestroyer;
         if (oAction != null)
         {
            oAction.Invoke(null);
            m_CommandDestroyer = null;
         }
         // Each destroyer gets one null argument. If one throws, DynamicInvoke wraps it in
         // TargetInvocationException and the remaining destroyers and the native reset are
         // skipped, though Dispose still disposes the handles in its finally blocks. A destroyer
         // that adds to this list while running makes the enumerator throw. The list is not
         // cleared afterwards.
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
         // The native model is reset only after the managed setters have cleared their properties.
         m_spNativeModel.reset();
         if (!m_IsDisposed)
         {
            m_IsDisposed = true;
         }
      }

      private void ReleaseUnmanaged()
      {
      }

      /// <summary>
      /// The three Register*Destroyer overloads feed the same list and differ only in the setter's
      /// parameter type.
      /// </summary>
      protected void RegisterPropertyDestroyer(Action<MaterialReferenceCollectionViewModel> setter)
      {
         m_PropertyDestroyers.Add(setter);
         GC.KeepAlive(this);
      }

      protected void RegisterContentDestroyer(Action<JobSetup.Interop.MachineGroupSetup.MaterialModalContentViewModel> setter)
      {
         m_PropertyDestroyers.Add(setter);
         GC.KeepAlive(this);
      }

      protected void RegisterListSourcesDestroyer(Action<JobSetup.Interop.MachineGroupSetup.MaterialListModalViewModel.EditableListSourcesViewModel> setter)
      {
         m_PropertyDestroyers.Add(setter);
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Combines rather than replaces, so registering the same setter twice makes it run twice.
      /// </summary>
      protected void RegisterCommandDestroyer(Action<ICommand> setter)
      {
         m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
         GC.KeepAlive(this);
      }

      public virtual event PropertyChangedEventHandler PropertyChanged
      {
         // Synchronized locks on this instance, so concurrent subscribe and unsubscribe cannot
         // lose a handler.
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
         // Copying to a local first means a handler removed on another thread after the check
         // cannot leave a null to invoke.
         PropertyChangedEventHandler ksharp = this.m_PropertyChanged;
         if (ksharp != null)
         {
            ksharp.Invoke(value0, value1);
         }
      }

      public virtual void RaisePropertyChanged(string propertyName)
      {
         raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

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
         EventHandler<DataErrorsChangedEventArgs> ksharp = this.m_ErrorsChanged;
         if (ksharp != null)
         {
            ksharp.Invoke(value0, value1);
         }
      }

      /// <summary>
      /// Returns the interface pointer read from the model handle; KeepAlive holds this object, and
      /// so its handle, reachable through the read.
      /// </summary>
      public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialListModal* RawNativeModel
      {
         get
         {
            Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialListModal* matreferencelistnativemodel = m_spNativeModel.GetListModal();
            GC.KeepAlive(this);
            return matreferencelistnativemodel;
         }
      }

      /// <summary>
      /// Each release step sits in a nested finally so the observer and model handles are disposed
      /// even if an earlier step throws; the observer goes before the model. With false, nothing is
      /// released here.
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
                  try
                  {
                     m_spNativeModel.Dispose();
                  }
                  finally
                  {
                  }
               }
            }
         }
      }

      /// <summary>
      /// Runs the managed path, then drops this object from finalization.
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

      /// <summary>
      /// Wraps the native collection in a new MaterialReferenceCollectionViewModel, casting the
      /// pointer to NativeMaterialReferenceCollection*, and hands it to the setter. This method
      /// keeps no reference to the new view model.
      /// </summary>
      protected unsafe void SetReferenceCollection(Action<MaterialReferenceCollectionViewModel> setter, Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialReferenceCollection* collection)
      {
         setter.Invoke(new MaterialReferenceCollectionViewModel((NativeMaterialReferenceCollection*)collection));
         GC.KeepAlive(this);
      }
   }
}

public sealed partial class MaterialListModalHandle : IDisposable
{
   /// <summary>
   /// pPtr addresses a native block; GetListModal and op_MemberSelection both read its first
   /// pointer-sized slot as the IMaterialListModal pointer.
   /// </summary>
   private unsafe NativeInterop.Block16Record15* pPtr;

   public unsafe IMaterialListModal* GetListModal()
   {
      IMaterialListModal* listModal = *(IMaterialListModal**)pPtr;
      GC.KeepAlive(this);
      return listModal;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public unsafe IMaterialListModal* op_MemberSelection()
   {
      IMaterialListModal* listModal = *(IMaterialListModal**)pPtr;
      GC.KeepAlive(this);
      return listModal;
   }

   /// <summary>
   /// Resets through NativeMethods on the same block; ListModalViewModelBase calls this before
   /// disposing the handle.
   /// </summary>
   public unsafe void reset()
   {
      NativeMethods.ResetListModal(pPtr);
      GC.KeepAlive(this);
   }

   /// <summary>
   /// true releases via ReleaseManaged, false via ReleaseUnmanaged; only one of the two runs per
   /// call.
   /// </summary>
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

public sealed partial class ListModalObserverHandle : IDisposable
{
   /// <summary>
   /// The observer handle has no getter; it is only reset with new arguments or disposed.
   /// </summary>
   private unsafe NativeInterop.Block16Record67* pPtr;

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
   /// Passes both the handle's block and the caller's argument block to the native reset.
   /// </summary>
   public unsafe void reset(ManagedUI.Interop.NativeListObserverArgs* ptr)
   {
      NativeMethods.ResetListModalObserver(pPtr, ptr);
      GC.KeepAlive(this);
   }
}

public sealed partial class EditableListSourcesHandle : IDisposable
{
   /// <summary>
   /// Same layout as the list model handle: the first slot of the block is read as the editable
   /// sources pointer.
   /// </summary>
   private unsafe NativeInterop.Block16Record14* pPtr;

   public unsafe IMaterialListModal.IEditableListSources* GetListSources()
   {
      IMaterialListModal.IEditableListSources* listSources = *(IMaterialListModal.IEditableListSources**)pPtr;
      GC.KeepAlive(this);
      return listSources;
   }

   [System.Runtime.CompilerServices.SpecialName]
   public unsafe IMaterialListModal.IEditableListSources* op_MemberSelection()
   {
      IMaterialListModal.IEditableListSources* listSources = *(IMaterialListModal.IEditableListSources**)pPtr;
      GC.KeepAlive(this);
      return listSources;
   }

   public unsafe void reset()
   {
      NativeMethods.ResetListSources(pPtr);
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

public sealed partial class ListSourcesObserverHandle : IDisposable
{
   /// <summary>
   /// Like the list observer handle, reset forwards the block and the supplied argument pointer to
   /// native code.
   /// </summary>
   private unsafe NativeInterop.Block16Record66* pPtr;

   public unsafe void reset(ManagedUI.Interop.NativeListSourcesArgs* ptr)
   {
      NativeMethods.ResetListSourcesObserver(pPtr, ptr);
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
