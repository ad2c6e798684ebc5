/*
 * View model for a toolpath plane selection that holds a plane reference collection, three
 * editable origin coordinates and three commands, all assigned through private setters. Each
 * setter registers a self-calling destroyer with the base class for every non-null value, swaps
 * the field, raises PropertyChanged with the property name, and then disposes the previous value
 * (commands only when they implement IDisposable). On explicit disposal the base replays these
 * destroyers with null, clearing each property in turn. The override here marks the instance
 * disposed and always hands off to the base in a finally.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;
using ManagedUI.Interop;
using ZalvoBex;
using ZalvoBex.Interop;

namespace ZalvoBex.Interop.Toolpath
{
    /// <summary>
    /// This class is the ViewModel for the interop class 'ToolpathPlaneSelectionInterop'
    /// </summary>
    public partial class ToolpathPlaneSelectionViewModel : PlaneSelectionViewModelBase
	{
		private Boolean m_IsDisposed;
        /// <summary>
        /// Replaced only through PlaneReferences, whose setter disposes the collection it replaces.
        /// </summary>
        private Planes.PlaneReferenceViewModelCollection m_PlaneReferences;
        private ManagedUI.Interop.EditableDoubleViewModel m_OriginX;
        private ManagedUI.Interop.EditableDoubleViewModel m_OriginY;
        private ManagedUI.Interop.EditableDoubleViewModel m_OriginZ;
        /// <summary>
        /// Command fields; their setters register with the base's combined command destroyer
        /// instead of the property list.
        /// </summary>
        private ICommand m_CreateNewPlaneCommand;
        private ICommand m_SelectOriginCommand;
        private ICommand m_CopyToCommand;

		/// <summary>
		/// Safely disposes instance. .NET version. Can be called from subclasses and entityfactory
		/// </summary>
		private void Dispose_DotNet()
		{

            if (m_IsDisposed == false)
            {
                m_IsDisposed = true;
            }
		}
		
		/// <summary>
		/// Safely disposes instance. Native version. Is used for Property changes disposing Old value. Has to be called directly
		/// </summary>
		private void Dispose_Native()
		{
		}


        public Planes.PlaneReferenceViewModelCollection PlaneReferences
        {
            get
            {
                return m_PlaneReferences;
            }
            private set
            {
                // Registration runs before the equality test, so assigning the current collection
                // again still adds an entry. Null is never registered, which keeps the base's
                // replay from adding to the list it is iterating.
                if (value != null)
                	RegisterPlaneReferencesDestroyer(
                		new Action<Planes.PlaneReferenceViewModelCollection>(newValue => PlaneReferences = newValue));
                if (m_PlaneReferences != value)
                {
                    Planes.PlaneReferenceViewModelCollection valueToDispose = m_PlaneReferences;
                    m_PlaneReferences = value;
                    // Listeners see the new value while the old collection is still undisposed; it
                    // is disposed only after the event returns.
                    RaisePropertyChanged("PlaneReferences");
                    if (valueToDispose != null)
                        valueToDispose.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel OriginX
        {
            get
            {
                return m_OriginX;
            }
            private set
            {
                // Example: setting OriginX to A, then B, then null registers two destroyers and
                // raises OriginX three times. B's assignment disposes A and the null assignment
                // disposes B. At disposal both destroyers find the field already null and do
                // nothing.
                if (value != null)
                	RegisterDoubleDestroyer(
                		new Action<ManagedUI.Interop.EditableDoubleViewModel>(newValue => OriginX = newValue));
                if (m_OriginX != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel valueToDispose = m_OriginX;
                    m_OriginX = value;
                    RaisePropertyChanged("OriginX");
                    if (valueToDispose != null)
                        valueToDispose.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel OriginY
        {
            get
            {
                return m_OriginY;
            }
            private set
            {
                if (value != null)
                	RegisterDoubleDestroyer(
                		new Action<ManagedUI.Interop.EditableDoubleViewModel>(newValue => OriginY = newValue));
                if (m_OriginY != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel valueToDispose = m_OriginY;
                    m_OriginY = value;
                    RaisePropertyChanged("OriginY");
                    if (valueToDispose != null)
                        valueToDispose.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public ManagedUI.Interop.EditableDoubleViewModel OriginZ
        {
            get
            {
                return m_OriginZ;
            }
            private set
            {
                if (value != null)
                	RegisterDoubleDestroyer(
                		new Action<ManagedUI.Interop.EditableDoubleViewModel>(newValue => OriginZ = newValue));
                if (m_OriginZ != value)
                {
                    ManagedUI.Interop.EditableDoubleViewModel valueToDispose = m_OriginZ;
                    m_OriginZ = value;
                    RaisePropertyChanged("OriginZ");
                    if (valueToDispose != null)
                        valueToDispose.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        [DisplayName("CreateNewPlane")]
        public ICommand CreateNewPlaneCommand
        {
            get
            {
                return m_CreateNewPlaneCommand;
            }
            private set
            {
                // On disposal, one null call to the combined command destroyer clears this and
                // every other registered command.
                if (value != null)
                	RegisterCommandDestroyer(
                		new Action<ICommand>(newValue => CreateNewPlaneCommand = newValue));
                if (m_CreateNewPlaneCommand != value)
                {
                    ICommand valueToDispose = m_CreateNewPlaneCommand;
                    m_CreateNewPlaneCommand = value;
                    RaisePropertyChanged("CreateNewPlaneCommand");
                    // ICommand does not extend IDisposable, so the old command is disposed only
                    // when its runtime type implements it; otherwise it is simply dropped.
                    var disposable = valueToDispose as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        [DisplayName("SelectOrigin")]
        public ICommand SelectOriginCommand
        {
            get
            {
                return m_SelectOriginCommand;
            }
            private set
            {
                if (value != null)
                	RegisterCommandDestroyer(
                		new Action<ICommand>(newValue => SelectOriginCommand = newValue));
                if (m_SelectOriginCommand != value)
                {
                    ICommand valueToDispose = m_SelectOriginCommand;
                    m_SelectOriginCommand = value;
                    RaisePropertyChanged("SelectOriginCommand");
                    var disposable = valueToDispose as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        [DisplayName("CopyTo")]
        public ICommand CopyToCommand
        {
            get
            {
                return m_CopyToCommand;
            }
            private set
            {
                if (value != null)
                	RegisterCommandDestroyer(
                		new Action<ICommand>(newValue => CopyToCommand = newValue));
                if (m_CopyToCommand != value)
                {
                    ICommand valueToDispose = m_CopyToCommand;
                    m_CopyToCommand = value;
                    RaisePropertyChanged("CopyToCommand");
                    var disposable = valueToDispose as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

		/// <summary>
		/// Safely disposes data owned/contained within the interop class
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(Boolean disposing)
		{
			// This class's cleanup runs first, then the base in a finally, so destroyers, the
			// observer and the native model are released even if this class's step throws.
			if (disposing)
			{
				try
				{
					Dispose_DotNet();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				// The non-disposing path also forwards to the base, whose matching branch runs
				// only its empty Dispose_Native.
				try
				{
					Dispose_Native();
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
		}
	}
}
