/*
 * Adds editable view-model properties and disposal logic to SafetyZoneViewModel, and declares two
 * nested editable view models for the zone's shape and rotation axis. Each view-model property
 * follows one pattern. A non-null assignment passes a Register...Destroyer method a callback that
 * re-enters the setter. A changed value is then stored and announced through RaisePropertyChanged,
 * and only after that is the replaced object disposed. Calling such a callback with null therefore
 * detaches the current object, notifies listeners and disposes it. Every Dispose override here
 * sets a local flag on explicit disposal and passes the call on to its base on both paths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace JobSetup
{
    namespace Interop
    {
        namespace MachineGroupSetup
        {
            public partial class SafetyZoneViewModel : ManagedUI.Interop.ObservableSafetyZoneBase
            {
                /// <summary>
                /// Set on the first explicit disposal of the outer view model. Each nested class
                /// keeps its own flag of the same name.
                /// </summary>
                private bool m_IsDisposed;

                /// <summary>
                /// Shape kinds with explicit numbers. Undefined is 0, so it is the value of a
                /// default-initialised ShapeType.
                /// </summary>
                public enum ShapeType
                {
                    Undefined = 0,
                    Rectangular = 1,
                    Cylindrical = 2,
                    Spherical = 3,
                    Wrap = 4
                }

                /// <summary>
                /// Numbered implicitly from 0 in declaration order: FiveAxis is 0 and the default,
                /// X is 1, Y is 2 and Z is 3. Reordering the members changes these numbers.
                /// </summary>
                public enum RotationAxis
                {
                    FiveAxis,
                    X,
                    Y,
                    Z
                }

                public partial class EditableShapeTypeViewModel : ManagedUI.Interop.ShapeTypeViewModel
                {
                    /// <summary>
                    /// Flag for this nested view model alone, set on the disposing path below.
                    /// </summary>
                    private bool m_IsDisposed = false;

                    /// <summary>
                    /// Explicit disposal marks the flag and then disposes the base in a finally
                    /// block, so the base is released even if the local step throws. The finalizer
                    /// path (disposing false) has nothing local to release and only forwards to the
                    /// base.
                    /// </summary>
                    protected override void Dispose(bool disposing)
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

                public partial class EditableRotationAxisViewModel : ManagedUI.Interop.RotationAxisViewModelBase
                {
                    private bool m_IsDisposed = false;

                    /// <summary>
                    /// Follows the same shape as the shape-type override: the flag is set on
                    /// explicit disposal, and base disposal runs from finally on both paths.
                    /// </summary>
                    protected override void Dispose(bool disposing)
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

                /// <summary>
                /// Backing field for the enable switch. The setter owns the held model and disposes
                /// it when it is replaced.
                /// </summary>
                private ManagedUI.Interop.EditableBoolViewModel m_EnableSafetyZone;

                public ManagedUI.Interop.EditableBoolViewModel EnableSafetyZone
                {
                    get
                    {
                        return m_EnableSafetyZone;
                    }

                    private set
                    {
                        if (value != null)
                        {
                            // The callback re-enters this setter; called with null, it detaches
                            // the current model, raises the change and disposes the model. Each
                            // non-null assignment registers one more callback, but after the first
                            // null call the others find no change and do nothing.
                            RegisterBoolViewModelDestroyer(new Action<ManagedUI.Interop.EditableBoolViewModel>(v => EnableSafetyZone = v));
                        }

                        // Assigning the instance already held does nothing, so it is neither
                        // announced again nor disposed.
                        if (m_EnableSafetyZone != value)
                        {
                            ManagedUI.Interop.EditableBoolViewModel holder = m_EnableSafetyZone;
                            m_EnableSafetyZone = value;
                            // Listeners are told before the old model is disposed, so bindings
                            // move to the new value while the old one is still usable. Example:
                            // replacing A with B raises EnableSafetyZone with B already stored,
                            // and then disposes A.
                            RaisePropertyChanged("EnableSafetyZone");
                            // The cast to IDisposable is unconditional here, unlike in the command
                            // setter below, so the held type has to implement it or the cast
                            // throws.
                            if (holder != null)
                            {
                                ((IDisposable)holder).Dispose();
                            }
                        }
                    }
                }

                private EditableShapeTypeViewModel m_Shape;

                public EditableShapeTypeViewModel Shape
                {
                    get
                    {
                        return m_Shape;
                    }

                    private set
                    {
                        if (value != null)
                        {
                            // Uses the same release pattern as EnableSafetyZone, through the
                            // shape-type registration method, so the nested
                            // EditableShapeTypeViewModel is disposed when it is replaced or
                            // cleared.
                            RegisterShapeTypeViewModelDestroyer(new Action<EditableShapeTypeViewModel>(v => Shape = v));
                        }

                        if (m_Shape != value)
                        {
                            EditableShapeTypeViewModel holder = m_Shape;
                            m_Shape = value;
                            RaisePropertyChanged("Shape");
                            if (holder != null)
                            {
                                ((IDisposable)holder).Dispose();
                            }
                        }
                    }
                }

                private EditableRotationAxisViewModel m_AxisOfRotation;

                public EditableRotationAxisViewModel AxisOfRotation
                {
                    get
                    {
                        return m_AxisOfRotation;
                    }

                    private set
                    {
                        if (value != null)
                        {
                            // Registers the rotation-axis release callback. Passing null through
                            // it disposes the held EditableRotationAxisViewModel after the
                            // AxisOfRotation change is raised.
                            RegisterRotationAxisViewModelDestroyer(new Action<EditableRotationAxisViewModel>(v => AxisOfRotation = v));
                        }

                        if (m_AxisOfRotation != value)
                        {
                            EditableRotationAxisViewModel holder = m_AxisOfRotation;
                            m_AxisOfRotation = value;
                            RaisePropertyChanged("AxisOfRotation");
                            if (holder != null)
                            {
                                ((IDisposable)holder).Dispose();
                            }
                        }
                    }
                }

                private ManagedUI.Interop.EditableDoubleViewModel m_AngleStep;

                public ManagedUI.Interop.EditableDoubleViewModel AngleStep
                {
                    get
                    {
                        return m_AngleStep;
                    }

                    private set
                    {
                        if (value != null)
                        {
                            // AngleStep and FeedRate both register through the double view-model
                            // method, each with a lambda that targets its own setter.
                            RegisterDoubleViewModelDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => AngleStep = v));
                        }

                        if (m_AngleStep != value)
                        {
                            ManagedUI.Interop.EditableDoubleViewModel holder = m_AngleStep;
                            m_AngleStep = value;
                            RaisePropertyChanged("AngleStep");
                            if (holder != null)
                            {
                                ((IDisposable)holder).Dispose();
                            }
                        }
                    }
                }

                private ManagedUI.Interop.EditableDoubleViewModel m_FeedRate;

                public ManagedUI.Interop.EditableDoubleViewModel FeedRate
                {
                    get
                    {
                        return m_FeedRate;
                    }

                    private set
                    {
                        if (value != null)
                        {
                            RegisterDoubleViewModelDestroyer(new Action<ManagedUI.Interop.EditableDoubleViewModel>(v => FeedRate = v));
                        }

                        if (m_FeedRate != value)
                        {
                            ManagedUI.Interop.EditableDoubleViewModel holder = m_FeedRate;
                            m_FeedRate = value;
                            RaisePropertyChanged("FeedRate");
                            if (holder != null)
                            {
                                ((IDisposable)holder).Dispose();
                            }
                        }
                    }
                }

                /// <summary>
                /// A plain sequence of axis choices. Unlike the view-model properties, it registers
                /// no callback and disposes nothing when replaced.
                /// </summary>
                private IEnumerable<RotationAxis> m_RotationAxes;

                public IEnumerable<RotationAxis> RotationAxes
                {
                    get
                    {
                        return m_RotationAxes;
                    }

                    private set
                    {
                        if (m_RotationAxes != value)
                        {
                            m_RotationAxes = value;
                            RaisePropertyChanged("RotationAxes");
                        }
                    }
                }

                private ICommand m_OpenSafetyZoneCommand;

                //! @~English
                //! @brief Open safety zone.
                [DisplayName("OpenSafetyZone")]
                public ICommand OpenSafetyZoneCommand
                {
                    get
                    {
                        return m_OpenSafetyZoneCommand;
                    }

                    private set
                    {
                        if (value != null)
                        {
                            // Commands go through the command registration method. The replaced
                            // command is disposed only if it implements IDisposable, since an
                            // ICommand need not.
                            RegisterCommandDestroyer(new Action<ICommand>(v => OpenSafetyZoneCommand = v));
                        }

                        if (m_OpenSafetyZoneCommand != value)
                        {
                            ICommand holder = m_OpenSafetyZoneCommand;
                            m_OpenSafetyZoneCommand = value;
                            RaisePropertyChanged("OpenSafetyZoneCommand");
                            IDisposable disposable = holder as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                    }
                }

                /// <summary>
                /// The flag is set on the first explicit call. base.Dispose runs from finally on
                /// whichever path is taken, so a failure in the try block cannot skip base release.
                /// </summary>
                protected override void Dispose(bool disposing)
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
    }
}
