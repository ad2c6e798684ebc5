/*
 * Holds the editable child view models and commands that a stock setup view binds to, each behind
 * a private setter that swaps the instance, raises a property change and disposes the replaced
 * instance. Every reference-typed setter first hands a lambda pointing back to itself to a
 * type-specific Register…Destroyer method of the base, then calls ReplaceValue, so any later
 * assignment through that lambda takes the same swap-notify-dispose path. StockSource is the only
 * value-typed property and is derived from the first entry of StockReferences when the
 * collection-change handler runs. The nested editor types and this class share one Dispose pattern
 * that sets a flag once and always forwards to the base.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using ZalvoBex.Interop.Planes;

namespace JobSetup.Interop.MachineGroupSetup
{
	public partial class StockSetupViewModel : StockSetupViewModelBase
	{

		/// <summary>
		/// Set on the first disposing call to Dispose so that repeat calls skip the guarded block;
		/// the base Dispose still runs every time.
		/// </summary>
		private bool m_IsDisposed = false;

		/// <summary>
		/// Backing fields for the child view models, each set only through its property setter so
		/// that replacement always goes through ReplaceValue and the old instance gets disposed.
		/// </summary>
		private WrappedStockReferenceCollection m_StockReferences;
		private EditableDoubleViewModel m_OriginX;
		private EditableDoubleViewModel m_OriginY;
		private EditableDoubleViewModel m_OriginZ;
		private EditableRectangularStockAnchorTypeViewModel m_RectangularStockAnchor;
		private EditableCylindricalStockAnchorTypeViewModel m_CylindricalStockAnchor;
		private EditableCylinderAxisViewModel m_CylindricalAxis;
		private EditableDoubleViewModel m_RectangularLength;
		private EditableDoubleViewModel m_RectangularWidth;
		private EditableDoubleViewModel m_RectangularHeight;
		private EditableDoubleViewModel m_CylindricalRadius;
		private EditableDoubleViewModel m_CylindricalHeight;
		private EditableArrowValueTypeViewModel m_ArrowValues;
		private EditableBoolViewModel m_BothDirections;
		private PlaneReferenceViewModelCollection m_PlaneReferences;
		private EditableDoubleViewModel m_Distance;
		private EditableDoubleViewModel m_Tolerance;
		private EditableBoolViewModel m_ShowWireframeEntities;
		private EditableBoolViewModel m_ShowStockPlane;

		/// <summary>
		/// Replaced the same way as the editors above, through its own Register…Destroyer and
		/// ReplaceValue.
		/// </summary>
		private EngineeringInformationViewModel m_EngineeringInformation;
		/// <summary>
		/// Starts as Undefined and stays there until the collection-change handler sees at least
		/// one stock reference.
		/// </summary>
		private StockReferenceViewModel.Source m_StockSource = StockReferenceViewModel.Source.Undefined;

		/// <summary>
		/// Command backing fields; ICommand is an interface, which satisfies the class constraint
		/// of ReplaceValue, so commands are swapped and disposed (when they implement IDisposable)
		/// like the editors.
		/// </summary>
		private ICommand m_SetAsActiveStockCommand;
		private ICommand m_AddRectangularCommand;
		private ICommand m_AddCylindricalCommand;
		private ICommand m_AddFromTwoCornersCommand;
		private ICommand m_AddFromBoundingBoxCommand;
		private ICommand m_AddFromFileCommand;
		private ICommand m_AddFromSelectionCommand;
		private ICommand m_EditSelectionCommand;
		private ICommand m_SelectStockGraphicsCoordinateCommand;
		private ICommand m_CreateNewPlaneCommand;
		private ICommand m_RemoveAllCommand;
		private ICommand m_RemoveCommand;
		private ICommand m_SelectStockColorCommand;

		/// <summary>
		/// No explicit values, so members number 0 through 10 in declaration order, e.g. TopCenter
		/// is 0 and BottomRightFront is 10.
		/// </summary>
		public enum RectangularStockAnchorType
		{
			TopCenter,
			Center,
			BottomCenter,
			TopLeftFront,
			TopLeftBack,
			TopRightBack,
			TopRightFront,
			BottomLeftFront,
			BottomLeftBack,
			BottomRightBack,
			BottomRightFront
		}

		/// <summary>
		/// Declaration order differs from numeric order: Top is 0, Bottom is 1 and Center is 2, so
		/// any cast from an integer must follow these values, not the listed order.
		/// </summary>
		public enum CylindricalStockAnchorType
		{
			Top,
			Center = 2,
			Bottom = 1
		}

		/// <summary>
		/// Members number 0, 1 and 2 in declaration order.
		/// </summary>
		public enum CylinderAxis
		{
			X,
			Y,
			Z
		}

		/// <summary>
		/// Incremental is 0 and Absolute is 1.
		/// </summary>
		public enum ArrowValueType
		{
			Incremental,
			Absolute
		}

		public partial class EditableRectangularStockAnchorTypeViewModel : RectangularAnchorEditor
		{
			/// <summary>
			/// Same once-only dispose flag as the outer class, kept separately for this nested
			/// editor.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// The guarded block only records disposal; the base Dispose in the finally block runs
			/// even if that block throws and even on repeat or finalizer calls.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing && !this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}

		}

		public partial class EditableCylindricalStockAnchorTypeViewModel : CylindricalAnchorEditor
		{
			/// <summary>
			/// Separate once-only dispose flag for the cylindrical anchor editor.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// Follows the same pattern as the rectangular anchor editor: flag in try, base Dispose
			/// in finally.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing && !this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}

		}

		public partial class EditableCylinderAxisViewModel : AxisValueEditor
		{
			/// <summary>
			/// Separate once-only dispose flag for the axis editor.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// Flag in try, base Dispose in finally, so base cleanup is never skipped.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing && !this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}

		}

		public partial class EditableArrowValueTypeViewModel : AssignableArrowValueViewModel
		{
			/// <summary>
			/// Separate once-only dispose flag for the arrow value editor.
			/// </summary>
			private bool m_IsDisposed = false;

			/// <summary>
			/// Same try/finally dispose pattern as the other nested editors.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing && !this.m_IsDisposed)
					{
						this.m_IsDisposed = true;
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}

		}

		/// <summary>
		/// Shared swap routine for every reference-typed property: nothing happens when the same
		/// instance is assigned again, otherwise the field is updated, listeners are told, and the
		/// old instance is disposed if it implements IDisposable.
		/// </summary>
		private void ReplaceValue<T>(ref T field, T value, string propertyName) where T : class
		{
			T previous = field;
			// Compares by reference, so a different but equal-looking instance still counts as a
			// change and the old one is disposed.
			if (!object.ReferenceEquals(previous, value))
			{
				field = value;
				// Raised before the old value is disposed, so bindings reading the property
				// already see the new instance while the old one is torn down.
				this.RaisePropertyChanged(propertyName);
				// A null previous value (first assignment) or one that is not IDisposable is
				// simply dropped with no disposal.
				IDisposable disposable = previous as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Same setter pattern as every reference-typed property below; the lambda assigns back
		/// through this setter, so whatever value the base later passes to it is swapped and the
		/// current collection disposed by ReplaceValue.
		/// </summary>
		public WrappedStockReferenceCollection StockReferences
		{
			get { return this.m_StockReferences; }
			private set
			{
				// Registration happens only for non-null values and runs before ReplaceValue
				// checks for a change, so assigning the same non-null instance again still
				// registers once more; assigning null registers nothing but still disposes the
				// current instance.
				if (value != null)
				{
					this.RegisterStockReferenceCollectionDestroyer(v => this.StockReferences = v);
				}
				this.ReplaceValue(ref this.m_StockReferences, value, "StockReferences");
			}
		}

		/// <summary>
		/// Example: if OriginX holds A and the lambda is later called with null, ReplaceValue
		/// stores null, raises "OriginX" and disposes A; calling it with null again does nothing
		/// because the references match.
		/// </summary>
		public EditableDoubleViewModel OriginX
		{
			get { return this.m_OriginX; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.OriginX = v);
				}
				this.ReplaceValue(ref this.m_OriginX, value, "OriginX");
			}
		}

		public EditableDoubleViewModel OriginY
		{
			get { return this.m_OriginY; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.OriginY = v);
				}
				this.ReplaceValue(ref this.m_OriginY, value, "OriginY");
			}
		}

		public EditableDoubleViewModel OriginZ
		{
			get { return this.m_OriginZ; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.OriginZ = v);
				}
				this.ReplaceValue(ref this.m_OriginZ, value, "OriginZ");
			}
		}

		/// <summary>
		/// Uses the rectangular-anchor registration method rather than the one for doubles, so each
		/// child type has its own Register…Destroyer.
		/// </summary>
		public EditableRectangularStockAnchorTypeViewModel RectangularStockAnchor
		{
			get { return this.m_RectangularStockAnchor; }
			private set
			{
				if (value != null)
				{
					this.RegisterRectangularAnchorDestroyer(v => this.RectangularStockAnchor = v);
				}
				this.ReplaceValue(ref this.m_RectangularStockAnchor, value, "RectangularStockAnchor");
			}
		}

		public EditableCylindricalStockAnchorTypeViewModel CylindricalStockAnchor
		{
			get { return this.m_CylindricalStockAnchor; }
			private set
			{
				if (value != null)
				{
					this.RegisterCylindricalAnchorDestroyer(v => this.CylindricalStockAnchor = v);
				}
				this.ReplaceValue(ref this.m_CylindricalStockAnchor, value, "CylindricalStockAnchor");
			}
		}

		public EditableCylinderAxisViewModel CylindricalAxis
		{
			get { return this.m_CylindricalAxis; }
			private set
			{
				if (value != null)
				{
					this.RegisterCylinderAxisDestroyer(v => this.CylindricalAxis = v);
				}
				this.ReplaceValue(ref this.m_CylindricalAxis, value, "CylindricalAxis");
			}
		}

		public EditableDoubleViewModel RectangularLength
		{
			get { return this.m_RectangularLength; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.RectangularLength = v);
				}
				this.ReplaceValue(ref this.m_RectangularLength, value, "RectangularLength");
			}
		}

		public EditableDoubleViewModel RectangularWidth
		{
			get { return this.m_RectangularWidth; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.RectangularWidth = v);
				}
				this.ReplaceValue(ref this.m_RectangularWidth, value, "RectangularWidth");
			}
		}

		public EditableDoubleViewModel RectangularHeight
		{
			get { return this.m_RectangularHeight; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.RectangularHeight = v);
				}
				this.ReplaceValue(ref this.m_RectangularHeight, value, "RectangularHeight");
			}
		}

		public EditableDoubleViewModel CylindricalRadius
		{
			get { return this.m_CylindricalRadius; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.CylindricalRadius = v);
				}
				this.ReplaceValue(ref this.m_CylindricalRadius, value, "CylindricalRadius");
			}
		}

		public EditableDoubleViewModel CylindricalHeight
		{
			get { return this.m_CylindricalHeight; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.CylindricalHeight = v);
				}
				this.ReplaceValue(ref this.m_CylindricalHeight, value, "CylindricalHeight");
			}
		}

		/// <summary>
		/// Registered through the arrow-value method; the nested type that this property holds
		/// disposes with its own flag as shown above.
		/// </summary>
		public EditableArrowValueTypeViewModel ArrowValues
		{
			get { return this.m_ArrowValues; }
			private set
			{
				if (value != null)
				{
					this.RegisterArrowValueDestroyer(v => this.ArrowValues = v);
				}
				this.ReplaceValue(ref this.m_ArrowValues, value, "ArrowValues");
			}
		}

		public EditableBoolViewModel BothDirections
		{
			get { return this.m_BothDirections; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableBoolDestroyer(v => this.BothDirections = v);
				}
				this.ReplaceValue(ref this.m_BothDirections, value, "BothDirections");
			}
		}

		/// <summary>
		/// The plane reference collection is replaced and disposed as a whole, like
		/// StockReferences.
		/// </summary>
		public PlaneReferenceViewModelCollection PlaneReferences
		{
			get { return this.m_PlaneReferences; }
			private set
			{
				if (value != null)
				{
					this.RegisterPlaneReferenceCollectionDestroyer(v => this.PlaneReferences = v);
				}
				this.ReplaceValue(ref this.m_PlaneReferences, value, "PlaneReferences");
			}
		}

		public EditableDoubleViewModel Distance
		{
			get { return this.m_Distance; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.Distance = v);
				}
				this.ReplaceValue(ref this.m_Distance, value, "Distance");
			}
		}

		public EditableDoubleViewModel Tolerance
		{
			get { return this.m_Tolerance; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableDoubleDestroyer(v => this.Tolerance = v);
				}
				this.ReplaceValue(ref this.m_Tolerance, value, "Tolerance");
			}
		}

		public EditableBoolViewModel ShowWireframeEntities
		{
			get { return this.m_ShowWireframeEntities; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableBoolDestroyer(v => this.ShowWireframeEntities = v);
				}
				this.ReplaceValue(ref this.m_ShowWireframeEntities, value, "ShowWireframeEntities");
			}
		}

		public EditableBoolViewModel ShowStockPlane
		{
			get { return this.m_ShowStockPlane; }
			private set
			{
				if (value != null)
				{
					this.RegisterEditableBoolDestroyer(v => this.ShowStockPlane = v);
				}
				this.ReplaceValue(ref this.m_ShowStockPlane, value, "ShowStockPlane");
			}
		}

		public EngineeringInformationViewModel EngineeringInformation
		{
			get { return this.m_EngineeringInformation; }
			private set
			{
				if (value != null)
				{
					this.RegisterEngineeringInformationDestroyer(v => this.EngineeringInformation = v);
				}
				this.ReplaceValue(ref this.m_EngineeringInformation, value, "EngineeringInformation");
			}
		}

		/// <summary>
		/// Value-typed, so it bypasses ReplaceValue: no registration and no disposal, only change
		/// detection by value.
		/// </summary>
		public StockReferenceViewModel.Source StockSource
		{
			get { return this.m_StockSource; }
			private set
			{
				// Raising only on a real change keeps repeated collection events with the same
				// first source from sending redundant notifications.
				if (this.m_StockSource != value)
				{
					this.m_StockSource = value;
					this.RaisePropertyChanged("StockSource");
				}

			}
		}

		/// <summary>
		/// DisplayName from System.ComponentModel attaches the name without the "Command" suffix as
		/// metadata on each command property.
		/// </summary>
		[DisplayName("SetAsActiveStock")]
		public ICommand SetAsActiveStockCommand
		{
			get { return this.m_SetAsActiveStockCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.SetAsActiveStockCommand = v);
				}
				this.ReplaceValue(ref this.m_SetAsActiveStockCommand, value, "SetAsActiveStockCommand");
			}
		}

		[DisplayName("AddRectangular")]
		public ICommand AddRectangularCommand
		{
			get { return this.m_AddRectangularCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.AddRectangularCommand = v);
				}
				this.ReplaceValue(ref this.m_AddRectangularCommand, value, "AddRectangularCommand");
			}
		}

		[DisplayName("AddCylindrical")]
		public ICommand AddCylindricalCommand
		{
			get { return this.m_AddCylindricalCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.AddCylindricalCommand = v);
				}
				this.ReplaceValue(ref this.m_AddCylindricalCommand, value, "AddCylindricalCommand");
			}
		}

		[DisplayName("AddFromTwoCorners")]
		public ICommand AddFromTwoCornersCommand
		{
			get { return this.m_AddFromTwoCornersCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.AddFromTwoCornersCommand = v);
				}
				this.ReplaceValue(ref this.m_AddFromTwoCornersCommand, value, "AddFromTwoCornersCommand");
			}
		}

		[DisplayName("AddFromBoundingBox")]
		public ICommand AddFromBoundingBoxCommand
		{
			get { return this.m_AddFromBoundingBoxCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.AddFromBoundingBoxCommand = v);
				}
				this.ReplaceValue(ref this.m_AddFromBoundingBoxCommand, value, "AddFromBoundingBoxCommand");
			}
		}

		[DisplayName("AddFromFile")]
		public ICommand AddFromFileCommand
		{
			get { return this.m_AddFromFileCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.AddFromFileCommand = v);
				}
				this.ReplaceValue(ref this.m_AddFromFileCommand, value, "AddFromFileCommand");
			}
		}

		[DisplayName("AddFromSelection")]
		public ICommand AddFromSelectionCommand
		{
			get { return this.m_AddFromSelectionCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.AddFromSelectionCommand = v);
				}
				this.ReplaceValue(ref this.m_AddFromSelectionCommand, value, "AddFromSelectionCommand");
			}
		}

		[DisplayName("EditSelection")]
		public ICommand EditSelectionCommand
		{
			get { return this.m_EditSelectionCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.EditSelectionCommand = v);
				}
				this.ReplaceValue(ref this.m_EditSelectionCommand, value, "EditSelectionCommand");
			}
		}

		[DisplayName("SelectStockGraphicsCoordinate")]
		public ICommand SelectStockGraphicsCoordinateCommand
		{
			get { return this.m_SelectStockGraphicsCoordinateCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.SelectStockGraphicsCoordinateCommand = v);
				}
				this.ReplaceValue(ref this.m_SelectStockGraphicsCoordinateCommand, value, "SelectStockGraphicsCoordinateCommand");
			}
		}

		[DisplayName("CreateNewPlane")]
		public ICommand CreateNewPlaneCommand
		{
			get { return this.m_CreateNewPlaneCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.CreateNewPlaneCommand = v);
				}
				this.ReplaceValue(ref this.m_CreateNewPlaneCommand, value, "CreateNewPlaneCommand");
			}
		}

		[DisplayName("RemoveAll")]
		public ICommand RemoveAllCommand
		{
			get { return this.m_RemoveAllCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.RemoveAllCommand = v);
				}
				this.ReplaceValue(ref this.m_RemoveAllCommand, value, "RemoveAllCommand");
			}
		}

		[DisplayName("Remove")]
		public ICommand RemoveCommand
		{
			get { return this.m_RemoveCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.RemoveCommand = v);
				}
				this.ReplaceValue(ref this.m_RemoveCommand, value, "RemoveCommand");
			}
		}

		[DisplayName("SelectStockColor")]
		public ICommand SelectStockColorCommand
		{
			get { return this.m_SelectStockColorCommand; }
			private set
			{
				if (value != null)
				{
					this.RegisterCommandDestroyer(v => this.SelectStockColorCommand = v);
				}
				this.ReplaceValue(ref this.m_SelectStockColorCommand, value, "SelectStockColorCommand");
			}
		}

		/// <summary>
		/// Recomputes StockSource whenever the stock reference collection reports a change.
		/// </summary>
		private void OnStockReferencesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Only the first reference decides the source, e.g. three references whose first is
			// defined by a bounding box give that source, and an empty collection falls back to
			// Undefined.
			this.StockSource = (this.m_StockReferences.Count > 0) ? this.m_StockReferences[0].DefineStockBy : StockReferenceViewModel.Source.Undefined;
		}

		/// <summary>
		/// Only records that disposal happened; the child view models are disposed one at a time by
		/// ReplaceValue when replaced, not here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Checks disposing so that a finalizer call (disposing false) leaves the flag
				// unchanged.
				if (disposing && !this.m_IsDisposed)
				{
					this.m_IsDisposed = true;
				}
			}
			finally
			{
				// In finally so the base class always completes its own disposal, even if the
				// guarded block throws.
				base.Dispose(disposing);
			}

		}
	}
}
