using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
	public partial class StockSetupViewModel
	{
		/// <summary>
		/// Over the native model; each handler of changes is subscribed to what it observes once that
		/// is set.
		/// </summary>
		public unsafe StockSetupViewModel(IStockSetup* model)
			: base(model)
		{
			this.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "StockReferences" && this.StockReferences != null)
				{
					((System.Collections.Specialized.INotifyCollectionChanged)this.StockReferences).CollectionChanged += this.OnStockReferencesCollectionChanged;
				}
			};
		}
	}
}

namespace JobSetup.Interop.MachineGroupSetup
{
	partial class StockSetupViewModel
	{
		public partial class EditableArrowValueTypeViewModel
		{
			/// <summary>
			/// Over the native model.
			/// </summary>
			public unsafe EditableArrowValueTypeViewModel(IStockSetup.IEditableArrowValueType* model)
				: base(model)
			{
			}
		}
	}
}

namespace JobSetup.Interop.MachineGroupSetup
{
	partial class StockSetupViewModel
	{
		public partial class EditableCylinderAxisViewModel
		{
			/// <summary>
			/// Over the native model.
			/// </summary>
			public unsafe EditableCylinderAxisViewModel(IStockSetup.IEditableCylinderAxis* model)
				: base(model)
			{
			}
		}
	}
}

namespace JobSetup.Interop.MachineGroupSetup
{
	partial class StockSetupViewModel
	{
		public partial class EditableCylindricalStockAnchorTypeViewModel
		{
			/// <summary>
			/// Over the native model.
			/// </summary>
			public unsafe EditableCylindricalStockAnchorTypeViewModel(IStockSetup.IEditableCylindricalStockAnchorType* model)
				: base(model)
			{
			}
		}
	}
}

namespace JobSetup.Interop.MachineGroupSetup
{
	partial class StockSetupViewModel
	{
		public partial class EditableRectangularStockAnchorTypeViewModel
		{
			/// <summary>
			/// Over the native model.
			/// </summary>
			public unsafe EditableRectangularStockAnchorTypeViewModel(IStockSetup.IEditableRectangularStockAnchorType* model)
				: base(model)
			{
			}
		}
	}
}
