using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
   public partial class ModelViewModelBase
   {
      /// <summary>
      /// Wraps the native model: a holder of the model and one of a new observer of it.
      /// </summary>
      protected unsafe ModelViewModelBase(IMaterialReference* model)
      {
         m_PropertyDestroyers = new List<Delegate>();
         m_spNativeModel = new MaterialReferenceHandle(model);
         m_spModelObserverImpl = new MaterialReferenceObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeModelObserverArgs>());
      }

      /// <summary>
      /// Errors are not kept on this side.
      /// </summary>
      public IEnumerable GetErrors(string propertyName)
      {
         return Array.Empty<object>();
      }
   }
}
