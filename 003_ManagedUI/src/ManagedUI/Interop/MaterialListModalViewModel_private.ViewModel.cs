using System;
using System.Collections;
using System.Collections.Generic;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

namespace ManagedUI.Interop
{
   public partial class ListModalViewModelBase
   {
      /// <summary>
      /// Wraps the native model: a holder of the model and one of a new observer of it.
      /// </summary>
      protected unsafe ListModalViewModelBase(IMaterialListModal* model)
      {
         m_PropertyDestroyers = new List<Delegate>();
         m_spNativeModel = new MaterialListModalHandle(model);
         m_spModelObserverImpl = new ListModalObserverHandle(NativeMemory.New<ManagedUI.Interop.NativeListObserverArgs>());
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
