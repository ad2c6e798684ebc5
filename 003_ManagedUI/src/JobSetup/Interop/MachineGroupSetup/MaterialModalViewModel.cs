/*
 * Holds the editable fields of a material dialog as child view models: name, description, density,
 * hardness, hardness unit and ISO group. It also holds the lists of units and groups offered for
 * choice. Each child setter registers with the base a callback that routes its argument back
 * through the same setter. The setter then swaps the field, raises PropertyChanged and disposes
 * the child it replaced, so this view model owns each child it holds. Passing null through such a
 * callback clears the field and disposes any held child without registering anything new.
 */
using System;
using System.Collections.Generic;
using ManagedUI.Interop;
using JobSetup.Interop;
using Cnc.JobSetup.MachineGroupSetup.Observable;


namespace JobSetup.Interop.MachineGroupSetup
{
   public partial class MaterialModalViewModel : NativeMaterialModalViewModel
   {
      /// <summary>
      /// HB is the first member, so it is the value a default HardnessUnit holds.
      /// </summary>
      public enum HardnessUnit
      {
         HB,
         HRA,
         HRB,
         HRC,
      };
      
      /// <summary>
      /// Undefined comes first, so a default ISOGroupValue is Undefined rather than any lettered
      /// group.
      /// </summary>
      public enum ISOGroupValue
      {
         Undefined,
         P,
         M,
         K,
         N,
         S,
         H,
      };
      
      public partial class EditableHardnessUnitViewModel : HardnessUnitViewModel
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

         /// <summary>
         /// Dispose(true) marks this wrapper disposed, then always passes to the base in finally;
         /// the false path has no work of its own and goes straight to the base.
         /// </summary>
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
      
      public partial class EditableISOGroupValueViewModel : IsoGroupValueViewModel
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

         /// <summary>
         /// Same pattern as the hardness unit wrapper: mark disposed on the managed path, and run
         /// the base release in finally either way.
         /// </summary>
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
      
      private bool m_IsDisposed;
      /// <summary>
      /// Each of these six children is owned here: its setter disposes the previous instance when a
      /// different one is assigned.
      /// </summary>
      private EditableStringViewModel m_MaterialName;
      private EditableStringViewModel m_MaterialDescription;
      private EditableDoubleViewModel m_Density;
      private EditableDoubleViewModel m_Hardness;
      private EditableHardnessUnitViewModel m_UnitOfHardness;
      private EditableISOGroupValueViewModel m_ValueOfISOGroup;
      /// <summary>
      /// The option lists are not owned: their setters only swap and notify, and never dispose or
      /// register.
      /// </summary>
      private IEnumerable<HardnessUnit> m_HardnessUnits;
      private IEnumerable<ISOGroupValue> m_ISOGroupValues;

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

      public EditableStringViewModel MaterialName
      {
         get
         {
            return this.m_MaterialName;
         }
         private set
         {
            // A non-null assignment registers a callback that routes its argument back through
            // this setter, and each such assignment adds another registration. Null never
            // registers, so clearing through a callback cannot add one while callbacks are being
            // run.
            if ((value ?? null) != null)
            {
               RegisterStringPropertyDestroyer(new Action<EditableStringViewModel>(newValue => MaterialName = newValue));
            }
            EditableStringViewModel oSharp = m_MaterialName;
            EditableStringViewModel sharp = value;
            // Only a different value takes effect. Assigning the instance already held neither
            // notifies nor disposes it, which would otherwise destroy the live child.
            if ((oSharp ?? null) != (sharp ?? null))
            {
               EditableStringViewModel oEditableStringViewModel = null;
               // The field is updated and PropertyChanged raised before the old child is disposed,
               // so listeners see the new value while the old one has not yet been disposed.
               m_MaterialName = sharp;
               RaisePropertyChanged("MaterialName");
               // Example: with A held, assigning B makes the field B, raises "MaterialName", then
               // disposes A. Assigning null afterwards makes the field null, raises again and
               // disposes B.
               oEditableStringViewModel = oSharp;
               if (oEditableStringViewModel != null)
               {
                  oEditableStringViewModel.Dispose();
               }
            }
            // Keeps this object reachable until the setter ends, so it cannot be finalized
            // mid-update.
            GC.KeepAlive(this);
         }
      }

      public EditableStringViewModel MaterialDescription
      {
         get
         {
            return this.m_MaterialDescription;
         }
         private set
         {
            // Same ownership rules as MaterialName: register on non-null, swap only on change,
            // notify, then dispose the replaced child.
            if ((value ?? null) != null)
            {
               RegisterStringPropertyDestroyer(new Action<EditableStringViewModel>(newValue => MaterialDescription = newValue));
            }
            EditableStringViewModel oSharp = m_MaterialDescription;
            EditableStringViewModel sharp = value;
            if ((oSharp ?? null) != (sharp ?? null))
            {
               EditableStringViewModel oEditableStringViewModel = null;
               m_MaterialDescription = sharp;
               RaisePropertyChanged("MaterialDescription");
               oEditableStringViewModel = oSharp;
               if (oEditableStringViewModel != null)
               {
                  oEditableStringViewModel.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }

      public EditableDoubleViewModel Density
      {
         get
         {
            return this.m_Density;
         }
         private set
         {
            // Double-valued children use the double registration; otherwise the swap, notify and
            // dispose steps match MaterialName.
            if ((value ?? null) != null)
            {
               RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(newValue => Density = newValue));
            }
            EditableDoubleViewModel oSharp = m_Density;
            EditableDoubleViewModel sharp = value;
            if ((oSharp ?? null) != (sharp ?? null))
            {
               EditableDoubleViewModel oEditableDoubleViewModel = null;
               m_Density = sharp;
               RaisePropertyChanged("Density");
               oEditableDoubleViewModel = oSharp;
               if (oEditableDoubleViewModel != null)
               {
                  oEditableDoubleViewModel.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }

      public EditableDoubleViewModel Hardness
      {
         get
         {
            return this.m_Hardness;
         }
         private set
         {
            // Shares Density's double registration path; the hardness number and its unit are
            // separate properties, each notifying on its own.
            if ((value ?? null) != null)
            {
               RegisterDoublePropertyDestroyer(new Action<EditableDoubleViewModel>(newValue => Hardness = newValue));
            }
            EditableDoubleViewModel oSharp = m_Hardness;
            EditableDoubleViewModel sharp = value;
            if ((oSharp ?? null) != (sharp ?? null))
            {
               EditableDoubleViewModel oEditableDoubleViewModel = null;
               m_Hardness = sharp;
               RaisePropertyChanged("Hardness");
               oEditableDoubleViewModel = oSharp;
               if (oEditableDoubleViewModel != null)
               {
                  oEditableDoubleViewModel.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }

      public EditableHardnessUnitViewModel UnitOfHardness
      {
         get
         {
            return this.m_UnitOfHardness;
         }
         private set
         {
            // Registered through the hardness unit path so the callback's parameter type matches
            // EditableHardnessUnitViewModel.
            if ((value ?? null) != null)
            {
               RegisterHardnessUnitPropertyDestroyer(new Action<EditableHardnessUnitViewModel>(newValue => UnitOfHardness = newValue));
            }
            EditableHardnessUnitViewModel oSharp = m_UnitOfHardness;
            EditableHardnessUnitViewModel sharp = value;
            if ((oSharp ?? null) != (sharp ?? null))
            {
               EditableHardnessUnitViewModel oEditableHardnessUnitViewModel = null;
               m_UnitOfHardness = sharp;
               RaisePropertyChanged("UnitOfHardness");
               oEditableHardnessUnitViewModel = oSharp;
               if (oEditableHardnessUnitViewModel != null)
               {
                  oEditableHardnessUnitViewModel.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }

      public EditableISOGroupValueViewModel ValueOfISOGroup
      {
         get
         {
            return this.m_ValueOfISOGroup;
         }
         private set
         {
            // Registered through the ISO group path; swap, notify and dispose follow the same
            // order as the other children.
            if ((value ?? null) != null)
            {
               RegisterIsoGroupPropertyDestroyer(new Action<EditableISOGroupValueViewModel>(newValue => ValueOfISOGroup = newValue));
            }
            EditableISOGroupValueViewModel oSharp = m_ValueOfISOGroup;
            EditableISOGroupValueViewModel sharp = value;
            if ((oSharp ?? null) != (sharp ?? null))
            {
               EditableISOGroupValueViewModel oEditableISOGroupValueViewModel = null;
               m_ValueOfISOGroup = sharp;
               RaisePropertyChanged("ValueOfISOGroup");
               oEditableISOGroupValueViewModel = oSharp;
               if (oEditableISOGroupValueViewModel != null)
               {
                  oEditableISOGroupValueViewModel.Dispose();
               }
            }
            GC.KeepAlive(this);
         }
      }

      public IEnumerable<HardnessUnit> HardnessUnits
      {
         get
         {
            return this.m_HardnessUnits;
         }
         private set
         {
            // Raises HardnessUnits only when a different sequence object is assigned; the old
            // sequence is dropped, not disposed.
            if ((m_HardnessUnits ?? null) != (value ?? null))
            {
               m_HardnessUnits = value;
               RaisePropertyChanged("HardnessUnits");
            }
         }
      }

      public IEnumerable<ISOGroupValue> ISOGroupValues
      {
         get
         {
            return this.m_ISOGroupValues;
         }
         private set
         {
            // Same change check as HardnessUnits; the sequence is stored as given, not copied.
            if ((m_ISOGroupValues ?? null) != (value ?? null))
            {
               m_ISOGroupValues = value;
               RaisePropertyChanged("ISOGroupValues");
            }
         }
      }

      /// <summary>
      /// Marks this object disposed and hands over to the base, in finally so the base always runs.
      /// No child property is disposed directly by this method.
      /// </summary>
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
