/*
 * Exposes a machine group's simulation settings for data binding, as editable child view models
 * (string, bool, double, position and thread-rendering values, plus a machine reference
 * collection) and six commands. Every property has a private setter with the same shape. A
 * non-null value first passes a callback, which writes back through that same setter, to a
 * Register…Destroyer method. Then the field is swapped, PropertyChanged is raised and the replaced
 * object is disposed. Other parts of this partial class must go through the setters rather than
 * the fields, or notification and disposal fall out of step. Dispose only sets a local flag and
 * always hands on to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ManagedUI.Shared;
using System.Windows;
using System.ComponentModel;
namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class SimulationViewModel : SimulationViewModelBase
    {
        /// <summary>
        /// Two-value choice. Automatic is set to 0 explicitly and Manual gets 1 from implicit
        /// numbering, so any stored number is 0 or 1.
        /// </summary>
        public enum Position
        {
        		Automatic = 0,
		        Manual
        }
        /// <summary>
        /// Same layout as Position: Accurate is 0 and Simple is implicitly 1.
        /// </summary>
        public enum ThreadRendering
        {
        		Accurate = 0,
		        Simple
        }

        public partial class EditablePositionViewModel : PositionAssignViewModel
        {
            /// <summary>
            /// Set on the first disposing call. The base Dispose(true) below still runs on every
            /// call, whatever this flag holds.
            /// </summary>
            private Boolean m_IsDisposed;

            /// <summary>
            /// Lets this method's finally block take part when a corrupted-state exception is
            /// thrown, under .NET Framework's handling of such exceptions.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
            {
                // disposing arrives as a one-byte boolean (MarshalAs U1). True is the explicit
                // Dispose path; false is the finalizer path, which leaves the flag alone.
                if (disposing)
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
                        // Placed in finally so the base still gets its disposing call if the flag
                        // update throws.
                        base.Dispose(true);
                    }
                    // Without this return, the false branch below would call the base a second
                    // time with the opposite argument.
                    return;
                }
                // Finalizer path: forwards false to the base and touches no managed field.
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Same disposal shape as EditablePositionViewModel, over the thread-rendering base type. A
        /// flag is set once, and the base Dispose always receives the same disposing value.
        /// </summary>
        public class EditableThreadRenderingViewModel : ThreadRenderingAssignViewModel
        {
            private Boolean m_IsDisposed;

            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
            {
                if (disposing)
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
                        // Runs on every disposing call, including repeats after the flag is
                        // already true.
                        base.Dispose(true);
                    }
                    return;
                }
                base.Dispose(false);
            }
        }

        /// <summary>
        /// This class's own flag, separate from the same-named flags in the two nested classes.
        /// </summary>
        private Boolean m_IsDisposed;
        /// <summary>
        /// Backing fields for the settings below. Write them only through their property setters,
        /// so the old instance is disposed and PropertyChanged fires.
        /// </summary>
        private EditableStringViewModel m_MachineName;
        private MachineReferenceCollection m_MachineReferences;
        private EditableBoolViewModel m_UseExternalPost;
        private EditableBoolViewModel m_ShowMachineHousing;
        private EditableBoolViewModel m_ShowMachineTable;
        private EditableBoolViewModel m_ShowMachineHead;
        private EditableBoolViewModel m_ShowMachineComponents;
        private EditableBoolViewModel m_ShowStock;
        private EditableBoolViewModel m_ShowFixtures;
        private EditableBoolViewModel m_EnableStockOverride;
        private EditableStringViewModel m_StockOverrideDescription;
        private EditablePositionViewModel m_PositionMachineBy;
        private EditableDoubleViewModel m_X;
        private EditableDoubleViewModel m_Y;
        private EditableDoubleViewModel m_Z;
        private EditableBoolViewModel m_TransformIntoWcs;
        private EditableDoubleViewModel m_CurveTolerance;
        private EditableDoubleViewModel m_ToolTolerance;
        private EditableDoubleViewModel m_WorkpieceTolerance;
        private EditableDoubleViewModel m_MachineTolerance;
        private EditableThreadRenderingViewModel m_RenderThreadsAs;
        private EditableBoolViewModel m_UseCompensation;
        private EditableBoolViewModel m_IsToolCenterPointControlEnabled;
        private EditableDoubleViewModel m_MaximumDistance;
        private EditableDoubleViewModel m_MaximumAngleChange;
        /// <summary>
        /// Command backing fields. ICommand itself is not IDisposable, so their setters dispose a
        /// replaced command only when it happens to implement IDisposable.
        /// </summary>
        private ICommand m_OpenPostSettingsCommand;
        private ICommand m_SelectStockOverrideFromStockModelCommand;
        private ICommand m_SelectStockOverrideFromFileCommand;
        private ICommand m_SelectStockOverrideFromEntityCommand;
        private ICommand m_SelectPositionCommand;
        private ICommand m_ShowLicenseCommand;

        public EditableStringViewModel MachineName
        {
            get { return m_MachineName; }
            private set
            {
                // Registration comes before the equality check, so assigning the current non-null
                // value again registers another callback. A null assignment skips registration but
                // still clears the field below.
                if (value != null)
                    RegisterStringPropertyDestroyer(v => MachineName = v);

                // The old instance is captured before the field changes so it can be disposed
                // after listeners have been told.
                var oldValue = m_MachineName;
                // Reference comparison. Reassigning the same instance does nothing further, which
                // keeps the live object from being disposed while still in use.
                if (oldValue != value)
                {
                    m_MachineName = value;
                    // Raised before the old value is disposed, so bindings move to the new object
                    // before the old one is torn down. The string must match the property name
                    // exactly.
                    RaisePropertyChanged("MachineName");
                    // Null on the first assignment, so nothing is disposed then.
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public MachineReferenceCollection MachineReferences
        {
            get { return m_MachineReferences; }
            private set
            {
                // Uses the machine-reference register method instead of one of the editable-value
                // ones; the rest follows the MachineName pattern.
                if (value != null)
                    RegisterMachineReferencePropertyDestroyer(v => MachineReferences = v);

                var oldValue = m_MachineReferences;
                if (oldValue != value)
                {
                    m_MachineReferences = value;
                    RaisePropertyChanged("MachineReferences");
                    // The replaced collection is disposed here. Code that read the earlier
                    // collection from this property must not keep using it after a reassignment.
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Bool toggle with the same pattern. ShowMachineHousing, ShowMachineTable,
        /// ShowMachineHead, ShowMachineComponents, ShowStock and ShowFixtures below repeat it, each
        /// with its own field and change name.
        /// </summary>
        public EditableBoolViewModel UseExternalPost
        {
            get { return m_UseExternalPost; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => UseExternalPost = v);

                var oldValue = m_UseExternalPost;
                if (oldValue != value)
                {
                    m_UseExternalPost = value;
                    RaisePropertyChanged("UseExternalPost");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableBoolViewModel ShowMachineHousing
        {
            get { return m_ShowMachineHousing; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => ShowMachineHousing = v);

                var oldValue = m_ShowMachineHousing;
                if (oldValue != value)
                {
                    m_ShowMachineHousing = value;
                    // Each toggle raises only its own name, so replacing one leaves the bindings
                    // of the other toggles untouched.
                    RaisePropertyChanged("ShowMachineHousing");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableBoolViewModel ShowMachineTable
        {
            get { return m_ShowMachineTable; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => ShowMachineTable = v);

                var oldValue = m_ShowMachineTable;
                if (oldValue != value)
                {
                    m_ShowMachineTable = value;
                    RaisePropertyChanged("ShowMachineTable");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableBoolViewModel ShowMachineHead
        {
            get { return m_ShowMachineHead; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => ShowMachineHead = v);

                var oldValue = m_ShowMachineHead;
                if (oldValue != value)
                {
                    m_ShowMachineHead = value;
                    RaisePropertyChanged("ShowMachineHead");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableBoolViewModel ShowMachineComponents
        {
            get { return m_ShowMachineComponents; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => ShowMachineComponents = v);

                var oldValue = m_ShowMachineComponents;
                if (oldValue != value)
                {
                    m_ShowMachineComponents = value;
                    RaisePropertyChanged("ShowMachineComponents");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableBoolViewModel ShowStock
        {
            get { return m_ShowStock; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => ShowStock = v);

                var oldValue = m_ShowStock;
                if (oldValue != value)
                {
                    m_ShowStock = value;
                    RaisePropertyChanged("ShowStock");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableBoolViewModel ShowFixtures
        {
            get { return m_ShowFixtures; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => ShowFixtures = v);

                var oldValue = m_ShowFixtures;
                if (oldValue != value)
                {
                    m_ShowFixtures = value;
                    RaisePropertyChanged("ShowFixtures");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Same bool pattern. Whether StockOverrideDescription is used depends on the value this
        /// object carries, not on anything in this setter.
        /// </summary>
        public EditableBoolViewModel EnableStockOverride
        {
            get { return m_EnableStockOverride; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => EnableStockOverride = v);

                var oldValue = m_EnableStockOverride;
                if (oldValue != value)
                {
                    m_EnableStockOverride = value;
                    RaisePropertyChanged("EnableStockOverride");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// A string view model like MachineName, so it registers through the string destroyer.
        /// </summary>
        public EditableStringViewModel StockOverrideDescription
        {
            get { return m_StockOverrideDescription; }
            private set
            {
                if (value != null)
                    RegisterStringPropertyDestroyer(v => StockOverrideDescription = v);

                var oldValue = m_StockOverrideDescription;
                if (oldValue != value)
                {
                    m_StockOverrideDescription = value;
                    RaisePropertyChanged("StockOverrideDescription");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Holds the nested EditablePositionViewModel. Replacing it runs that class's Dispose
        /// override on the old instance, which sets its flag and calls the base.
        /// </summary>
        public EditablePositionViewModel PositionMachineBy
        {
            get { return m_PositionMachineBy; }
            private set
            {
                // Uses the position-specific register method, because the value is the nested
                // position type rather than a plain bool, string or double.
                if (value != null)
                    RegisterPositionPropertyDestroyer(v => PositionMachineBy = v);

                var oldValue = m_PositionMachineBy;
                if (oldValue != value)
                {
                    m_PositionMachineBy = value;
                    RaisePropertyChanged("PositionMachineBy");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// X, Y and Z are three independent double view models. Replacing one raises only its own
        /// name and disposes only its own old instance.
        /// </summary>
        public EditableDoubleViewModel X
        {
            get { return m_X; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => X = v);

                var oldValue = m_X;
                if (oldValue != value)
                {
                    m_X = value;
                    RaisePropertyChanged("X");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableDoubleViewModel Y
        {
            get { return m_Y; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Y = v);

                var oldValue = m_Y;
                if (oldValue != value)
                {
                    m_Y = value;
                    RaisePropertyChanged("Y");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableDoubleViewModel Z
        {
            get { return m_Z; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => Z = v);

                var oldValue = m_Z;
                if (oldValue != value)
                {
                    m_Z = value;
                    RaisePropertyChanged("Z");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Bool toggle following the same pattern as the display flags.
        /// </summary>
        public EditableBoolViewModel TransformIntoWcs
        {
            get { return m_TransformIntoWcs; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => TransformIntoWcs = v);

                var oldValue = m_TransformIntoWcs;
                if (oldValue != value)
                {
                    m_TransformIntoWcs = value;
                    RaisePropertyChanged("TransformIntoWcs");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// CurveTolerance, ToolTolerance, WorkpieceTolerance and MachineTolerance are each separate
        /// double view models with their own registration. No range or ordering between them is
        /// enforced in these setters.
        /// </summary>
        public EditableDoubleViewModel CurveTolerance
        {
            get { return m_CurveTolerance; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => CurveTolerance = v);

                var oldValue = m_CurveTolerance;
                if (oldValue != value)
                {
                    m_CurveTolerance = value;
                    RaisePropertyChanged("CurveTolerance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableDoubleViewModel ToolTolerance
        {
            get { return m_ToolTolerance; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => ToolTolerance = v);

                var oldValue = m_ToolTolerance;
                if (oldValue != value)
                {
                    m_ToolTolerance = value;
                    RaisePropertyChanged("ToolTolerance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableDoubleViewModel WorkpieceTolerance
        {
            get { return m_WorkpieceTolerance; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => WorkpieceTolerance = v);

                var oldValue = m_WorkpieceTolerance;
                if (oldValue != value)
                {
                    m_WorkpieceTolerance = value;
                    RaisePropertyChanged("WorkpieceTolerance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableDoubleViewModel MachineTolerance
        {
            get { return m_MachineTolerance; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => MachineTolerance = v);

                var oldValue = m_MachineTolerance;
                if (oldValue != value)
                {
                    m_MachineTolerance = value;
                    RaisePropertyChanged("MachineTolerance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Holds the nested EditableThreadRenderingViewModel, so a replacement disposes the old one
        /// through that class's override.
        /// </summary>
        public EditableThreadRenderingViewModel RenderThreadsAs
        {
            get { return m_RenderThreadsAs; }
            private set
            {
                // Uses the thread-rendering register method, matching the nested type held here.
                if (value != null)
                    RegisterThreadRenderingPropertyDestroyer(v => RenderThreadsAs = v);

                var oldValue = m_RenderThreadsAs;
                if (oldValue != value)
                {
                    m_RenderThreadsAs = value;
                    RaisePropertyChanged("RenderThreadsAs");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Bool toggle with the standard pattern.
        /// </summary>
        public EditableBoolViewModel UseCompensation
        {
            get { return m_UseCompensation; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => UseCompensation = v);

                var oldValue = m_UseCompensation;
                if (oldValue != value)
                {
                    m_UseCompensation = value;
                    RaisePropertyChanged("UseCompensation");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// Bool toggle with the standard pattern, registered through the bool destroyer.
        /// </summary>
        public EditableBoolViewModel IsToolCenterPointControlEnabled
        {
            get { return m_IsToolCenterPointControlEnabled; }
            private set
            {
                if (value != null)
                    RegisterBoolPropertyDestroyer(v => IsToolCenterPointControlEnabled = v);

                var oldValue = m_IsToolCenterPointControlEnabled;
                if (oldValue != value)
                {
                    m_IsToolCenterPointControlEnabled = value;
                    RaisePropertyChanged("IsToolCenterPointControlEnabled");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        /// <summary>
        /// MaximumDistance and MaximumAngleChange are plain double view models. Their limits, if
        /// any, live in the objects assigned, not in these setters.
        /// </summary>
        public EditableDoubleViewModel MaximumDistance
        {
            get { return m_MaximumDistance; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => MaximumDistance = v);

                var oldValue = m_MaximumDistance;
                if (oldValue != value)
                {
                    m_MaximumDistance = value;
                    RaisePropertyChanged("MaximumDistance");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }
        public EditableDoubleViewModel MaximumAngleChange
        {
            get { return m_MaximumAngleChange; }
            private set
            {
                if (value != null)
                    RegisterDoublePropertyDestroyer(v => MaximumAngleChange = v);

                var oldValue = m_MaximumAngleChange;
                if (oldValue != value)
                {
                    m_MaximumAngleChange = value;
                    RaisePropertyChanged("MaximumAngleChange");
                    if (oldValue != null)
                        oldValue.Dispose();
                }
            }
        }


        /// <summary>
        /// DisplayName carries the name without the Command suffix, while RaisePropertyChanged
        /// below still uses the full property name. Code matching on either name must use the right
        /// one.
        /// </summary>
        [DisplayName("OpenPostSettings")]
        public ICommand OpenPostSettingsCommand
        {
            get { return m_OpenPostSettingsCommand; }
            private set
            {
                // Commands register through their own destroyer method. As with the value
                // properties, this happens before the equality check.
                if (value != null)
                    RegisterCommandDestroyer(v => OpenPostSettingsCommand = v);

                var oldValue = m_OpenPostSettingsCommand;
                if (oldValue != value)
                {
                    m_OpenPostSettingsCommand = value;
                    // After notifying, the old command is disposed only when it implements
                    // IDisposable. For a plain ICommand, or null on first assignment, the as cast
                    // gives null and ?. skips the call.
                    RaisePropertyChanged("OpenPostSettingsCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// The three stock-override commands and SelectPosition below follow the same command
        /// pattern, each with its own DisplayName.
        /// </summary>
        [DisplayName("SelectStockOverrideFromStockModel")]
        public ICommand SelectStockOverrideFromStockModelCommand
        {
            get { return m_SelectStockOverrideFromStockModelCommand; }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectStockOverrideFromStockModelCommand = v);

                var oldValue = m_SelectStockOverrideFromStockModelCommand;
                if (oldValue != value)
                {
                    m_SelectStockOverrideFromStockModelCommand = value;
                    RaisePropertyChanged("SelectStockOverrideFromStockModelCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }
        [DisplayName("SelectStockOverrideFromFile")]
        public ICommand SelectStockOverrideFromFileCommand
        {
            get { return m_SelectStockOverrideFromFileCommand; }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectStockOverrideFromFileCommand = v);

                var oldValue = m_SelectStockOverrideFromFileCommand;
                if (oldValue != value)
                {
                    m_SelectStockOverrideFromFileCommand = value;
                    RaisePropertyChanged("SelectStockOverrideFromFileCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }
        [DisplayName("SelectStockOverrideFromEntity")]
        public ICommand SelectStockOverrideFromEntityCommand
        {
            get { return m_SelectStockOverrideFromEntityCommand; }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectStockOverrideFromEntityCommand = v);

                var oldValue = m_SelectStockOverrideFromEntityCommand;
                if (oldValue != value)
                {
                    m_SelectStockOverrideFromEntityCommand = value;
                    RaisePropertyChanged("SelectStockOverrideFromEntityCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }
        [DisplayName("SelectPosition")]
        public ICommand SelectPositionCommand
        {
            get { return m_SelectPositionCommand; }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(v => SelectPositionCommand = v);

                var oldValue = m_SelectPositionCommand;
                if (oldValue != value)
                {
                    m_SelectPositionCommand = value;
                    RaisePropertyChanged("SelectPositionCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }
        /// <summary>
        /// Same command pattern. Its DisplayName is again the property name without Command.
        /// </summary>
        [DisplayName("ShowLicense")]
        public ICommand ShowLicenseCommand
        {
            get { return m_ShowLicenseCommand; }
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(v => ShowLicenseCommand = v);

                var oldValue = m_ShowLicenseCommand;
                if (oldValue != value)
                {
                    m_ShowLicenseCommand = value;
                    RaisePropertyChanged("ShowLicenseCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        /// <summary>
        /// Same attribute as in the nested classes, so the finally blocks below still run their
        /// base call when a corrupted-state exception is thrown.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                try
                {

                    // Only the flag changes inside this block. A second Dispose(true) finds it set
                    // and skips straight to the finally.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Outside the flag check, so the base receives Dispose(true) on every
                    // disposing call, and also when the try block throws.
                    base.Dispose(true);
                }
                return;
            }
            // Finalizer path. The empty try only serves to place base.Dispose(false) in a finally
            // block; no managed field is read.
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
