/*
 * Plane-selection view model over the native model held by NativeViewModelBase. It exposes a
 * PlaneName string view model, a named-plane modal content view model and eleven commands. Every
 * property has a private setter of the same form: a non-null value registers a destroyer that
 * writes back through the setter, a change of reference replaces the field, PropertyChanged is
 * raised with the property's name, and the replaced value is disposed. When the base disposes, it
 * calls every destroyer with null, so each property is cleared through its own setter and its last
 * value is disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using ManagedUI.Interop;

namespace ZalvoBex.Interop.Planes {
	public partial class PlaneSelectionViewModel : ManagedUI.Interop.NativeViewModelBase {
		
		/// <summary>
		/// This is separate from the base class's private m_IsDisposed and is set only by this
		/// class's Dispose.
		/// </summary>
		private bool m_IsDisposed = false;
		
		// properties //
		
		private ManagedUI.Interop.EditableStringViewModel m_PlaneName;
		
		private SelectNamedPlaneModalContentViewModel m_SelectNamedPlaneModal;
		
		/// <summary>
		/// Each command field changes only through its property setter, which disposes the previous
		/// command when that command implements IDisposable.
		/// </summary>
		private ICommand m_PlaneNameGotFocusCommand;
		
		private ICommand m_PlaneNameLostFocusCommand;
		
		private ICommand m_SelectPlaneAlongXAxisCommand;
		
		private ICommand m_SelectPlaneAlongYAxisCommand;
		
		private ICommand m_SelectPlaneAlongZAxisCommand;
		
		private ICommand m_SelectPlaneDynamicCommand;
		
		private ICommand m_SelectPlaneFromLineCommand;
		
		private ICommand m_SelectPlaneFromThreePointsCommand;
		
		private ICommand m_SelectPlaneFromEntitiesCommand;
		
		private ICommand m_SelectPlaneNormalToLineCommand;
		
		private ICommand m_SelectNamedPlaneCommand;
		
		/// <summary>
		/// Only sets the flag; the properties are cleared in the base through the registered
		/// destroyers.
		/// </summary>
		private void DeleteManagedResources() {
			
			if( !m_IsDisposed )
				m_IsDisposed = true;
		}
		
		private void DeleteUnmanagedResources() {
			
		}
		
		// property getters and setters //
		
		public ManagedUI.Interop.EditableStringViewModel PlaneName {
			get {
				return m_PlaneName;
			}
			private set {
				// Registration happens on every non-null assignment, even when value equals the
				// current field, so the base list can hold several PlaneName destroyers; after the
				// first null call, the rest find old and new both null and do nothing.
				if( value != null )
					RegisterEditableStringDestroyer(v => PlaneName = v);
				
				// Comparison is by reference, so assigning the same instance again raises no event
				// and disposes nothing.
				ManagedUI.Interop.EditableStringViewModel spOld = m_PlaneName;
				if( spOld != value ) {
					m_PlaneName = value;
					// The event is raised before the old value is disposed, so handlers already
					// see the new value while the old one is not yet disposed.
					RaisePropertyChanged("PlaneName");
					// Example: changing from A to B disposes A; changing from A to null, which is
					// the destroyer path, disposes A and leaves the field null.
					if( spOld != null )
						spOld.Dispose();
				}
			}
		}
		
		public SelectNamedPlaneModalContentViewModel SelectNamedPlaneModal {
			get {
				return m_SelectNamedPlaneModal;
			}
			private set {
				// The destroyer goes through RegisterSelectNamedPlaneDestroyer into the same base
				// list as the PlaneName destroyer.
				if( value != null )
					RegisterSelectNamedPlaneDestroyer(v => SelectNamedPlaneModal = v);
				
				SelectNamedPlaneModalContentViewModel spOld = m_SelectNamedPlaneModal;
				if( spOld != value ) {
					m_SelectNamedPlaneModal = value;
					RaisePropertyChanged("SelectNamedPlaneModal");
					if( spOld != null )
						spOld.Dispose();
				}
			}
		}
		
		[DisplayName("PlaneNameGotFocus")]
		public ICommand PlaneNameGotFocusCommand {
			get {
				return m_PlaneNameGotFocusCommand;
			}
			private set {
				// Command destroyers are combined into the base's single multicast delegate, so
				// one call with null clears every registered command property in registration
				// order.
				if( value != null )
					RegisterCommandDestroyer(v => PlaneNameGotFocusCommand = v);
				
				// Here the old value is read inside the comparison block, unlike in the view-model
				// setters, and the result is the same.
				if( m_PlaneNameGotFocusCommand != value ) {
					ICommand spOld = m_PlaneNameGotFocusCommand;
					m_PlaneNameGotFocusCommand = value;
					RaisePropertyChanged("PlaneNameGotFocusCommand");
					// The old command is disposed only when it implements IDisposable; a plain
					// ICommand is simply dropped.
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("PlaneNameLostFocus")]
		public ICommand PlaneNameLostFocusCommand {
			get {
				return m_PlaneNameLostFocusCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => PlaneNameLostFocusCommand = v);
				
				if( m_PlaneNameLostFocusCommand != value ) {
					ICommand spOld = m_PlaneNameLostFocusCommand;
					m_PlaneNameLostFocusCommand = value;
					RaisePropertyChanged("PlaneNameLostFocusCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		/// <summary>
		/// DisplayName carries the name without the Command suffix for components that read that
		/// attribute; the setter follows the same pattern as the focus commands.
		/// </summary>
		[DisplayName("SelectPlaneAlongXAxis")]
		public ICommand SelectPlaneAlongXAxisCommand {
			get {
				return m_SelectPlaneAlongXAxisCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneAlongXAxisCommand = v);
				
				if( m_SelectPlaneAlongXAxisCommand != value ) {
					ICommand spOld = m_SelectPlaneAlongXAxisCommand;
					m_SelectPlaneAlongXAxisCommand = value;
					RaisePropertyChanged("SelectPlaneAlongXAxisCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneAlongYAxis")]
		public ICommand SelectPlaneAlongYAxisCommand {
			get {
				return m_SelectPlaneAlongYAxisCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneAlongYAxisCommand = v);
				
				if( m_SelectPlaneAlongYAxisCommand != value ) {
					ICommand spOld = m_SelectPlaneAlongYAxisCommand;
					m_SelectPlaneAlongYAxisCommand = value;
					RaisePropertyChanged("SelectPlaneAlongYAxisCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneAlongZAxis")]
		public ICommand SelectPlaneAlongZAxisCommand {
			get {
				return m_SelectPlaneAlongZAxisCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneAlongZAxisCommand = v);
				
				if( m_SelectPlaneAlongZAxisCommand != value ) {
					ICommand spOld = m_SelectPlaneAlongZAxisCommand;
					m_SelectPlaneAlongZAxisCommand = value;
					RaisePropertyChanged("SelectPlaneAlongZAxisCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneDynamic")]
		public ICommand SelectPlaneDynamicCommand {
			get {
				return m_SelectPlaneDynamicCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneDynamicCommand = v);
				
				if( m_SelectPlaneDynamicCommand != value ) {
					ICommand spOld = m_SelectPlaneDynamicCommand;
					m_SelectPlaneDynamicCommand = value;
					RaisePropertyChanged("SelectPlaneDynamicCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneFromLine")]
		public ICommand SelectPlaneFromLineCommand {
			get {
				return m_SelectPlaneFromLineCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneFromLineCommand = v);
				
				if( m_SelectPlaneFromLineCommand != value ) {
					ICommand spOld = m_SelectPlaneFromLineCommand;
					m_SelectPlaneFromLineCommand = value;
					RaisePropertyChanged("SelectPlaneFromLineCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneFromThreePoints")]
		public ICommand SelectPlaneFromThreePointsCommand {
			get {
				return m_SelectPlaneFromThreePointsCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneFromThreePointsCommand = v);
				
				if( m_SelectPlaneFromThreePointsCommand != value ) {
					ICommand spOld = m_SelectPlaneFromThreePointsCommand;
					m_SelectPlaneFromThreePointsCommand = value;
					RaisePropertyChanged("SelectPlaneFromThreePointsCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneFromEntities")]
		public ICommand SelectPlaneFromEntitiesCommand {
			get {
				return m_SelectPlaneFromEntitiesCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneFromEntitiesCommand = v);
				
				if( m_SelectPlaneFromEntitiesCommand != value ) {
					ICommand spOld = m_SelectPlaneFromEntitiesCommand;
					m_SelectPlaneFromEntitiesCommand = value;
					RaisePropertyChanged("SelectPlaneFromEntitiesCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectPlaneNormalToLine")]
		public ICommand SelectPlaneNormalToLineCommand {
			get {
				return m_SelectPlaneNormalToLineCommand;
			}
			private set {
				if( value != null )
					RegisterCommandDestroyer(v => SelectPlaneNormalToLineCommand = v);
				
				if( m_SelectPlaneNormalToLineCommand != value ) {
					ICommand spOld = m_SelectPlaneNormalToLineCommand;
					m_SelectPlaneNormalToLineCommand = value;
					RaisePropertyChanged("SelectPlaneNormalToLineCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[DisplayName("SelectNamedPlane")]
		public ICommand SelectNamedPlaneCommand {
			get {
				return m_SelectNamedPlaneCommand;
			}
			private set {
				// Example: assigning C1 and then C2 registers two destroyers and disposes C1 if it
				// is IDisposable; at disposal, the first null call disposes C2 and the second
				// finds null equal to null and returns.
				if( value != null )
					RegisterCommandDestroyer(v => SelectNamedPlaneCommand = v);
				
				if( m_SelectNamedPlaneCommand != value ) {
					ICommand spOld = m_SelectNamedPlaneCommand;
					m_SelectNamedPlaneCommand = value;
					RaisePropertyChanged("SelectNamedPlaneCommand");
					if( spOld as IDisposable != null )
						(spOld as IDisposable).Dispose();
				}
			}
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
			// Marks this class disposed, and the finally block then calls base.Dispose(true),
			// which runs the destroyers and releases the native handles.
			if( A_0 ) {
				try {
					if( !m_IsDisposed )
						m_IsDisposed = true;
				} finally {
					base.Dispose(true);
				}
			} else {
				// With false, only base.Dispose(false) is called and this class's flag is left
				// unchanged.
				try {
				} finally {
					base.Dispose(false);
				}
			}
		}
		
	}
	
}
