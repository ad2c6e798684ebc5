/*
 * Exposes a machine's group settings to bindings as editable values and commands. The settings are
 * strings, flags, one integer and two doubles, each in a private field behind a property with a
 * private setter. Every setter works the same way. A non-null value first registers a callback
 * that reassigns that same property. The current instance is then captured, and if the new value
 * differs, the field is swapped and PropertyChanged is raised with the property name. The replaced
 * instance is disposed last, and commands only when they implement IDisposable. Dispose(bool)
 * marks the instance disposed and always passes on to the base class's Dispose.
 */
using ManagedUI.Interop;
using ManagedUI.Shared;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace JobSetup.Interop.MachineGroupSetup
{
  public partial class MachineViewModel : MachineModelBase
  {
    /// <summary>
    /// Disposal flag checked by ReleaseManaged and Dispose(true). Once it is true, a repeated
    /// Dispose(true) skips ReleaseManaged but still reaches base.Dispose(true).
    /// </summary>
    private bool m_IsDisposed;

    /// <summary>
    /// Backing fields for the editable values. Assigning through the matching private setter,
    /// rather than writing a field directly, is what raises PropertyChanged and disposes the
    /// instance being replaced.
    /// </summary>
    private EditableStringViewModel m_GroupName;

    private EditableStringViewModel m_NCOutputFolder;

    private EditableStringViewModel m_Comment;

    private EditableStringViewModel m_Description;

    private EditableStringViewModel m_MachineDefinitionFilePath;

    private EditableStringViewModel m_ControlDefinitionFilePath;

    private EditableStringViewModel m_PostFilePath;

    private EditableBoolViewModel m_ShowHousing;

    private EditableStringViewModel m_ToolLibraryFilePath;

    private EditableStringViewModel m_OperationLibraryFilePath;

    private EditableStringViewModel m_OperationDefaultsFilePath;

    private EditableBoolViewModel m_DisplayOperationComments;

    private EditableBoolViewModel m_DisplayMachineName;

    private EditableBoolViewModel m_DisplayGroupName;

    private EditableBoolViewModel m_DisplayGroupComments;

    private EditableIntViewModel m_ProgramNumberDefault;

    private EditableDoubleViewModel m_SequenceNumberStart;

    private EditableDoubleViewModel m_SequenceNumberIncrement;

    /// <summary>
    /// Backing fields for the commands. Like the editable fields, they change through their
    /// property setters, so bindings are notified and a disposable old command is released.
    /// </summary>
    private ICommand m_SelectNCOutputFolderCommand;

    private ICommand m_SelectMachineDefinitionFileCommand;

    private ICommand m_ConfigureMachineCommand;

    private ICommand m_SelectToolLibraryFileCommand;

    private ICommand m_LaunchToolManagerCommand;

    private ICommand m_SelectOperationLibraryFileCommand;

    private ICommand m_EditOperationLibraryCommand;

    private ICommand m_SelectOperationDefaultsFileCommand;

    private ICommand m_EditOperationDefaultsCommand;
    /// <summary>
    /// Only sets the disposal flag. It does not dispose the view models or commands held in the
    /// fields, so those stay referenced after Dispose.
    /// </summary>
    private void ReleaseManaged()
    {
      if (!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }

    /// <summary>
    /// Empty, and Dispose(bool) below does not call it.
    /// </summary>
    private void ReleaseUnmanaged()
    {
    }
    /// <summary>
    /// The getter returns whatever instance the setter last stored, which is null until a first
    /// assignment.
    /// </summary>
    public EditableStringViewModel GroupName
    {
      get
      {
        return this.m_GroupName;
      }
      // Four steps, in order. A non-null value registers a reassigning callback. The current
      // instance is copied to a local. If the reference differs, the field is swapped and the
      // change is raised. Finally the copied instance is disposed. Each editable property below
      // repeats these steps with its own field and name.
      private set
      {
        if (value != null)
        {
          // The lambda captures this and assigns through the property, not the field. Invoking it
          // later runs this whole setter again, including registration and disposal of whatever it
          // replaces. Null input registers nothing.
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.GroupName = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        // The old instance is read into a local before the field is overwritten, so it can still
        // be disposed after the swap.
        EditableStringViewModel groupName = this.m_GroupName;
        // Assigning the instance already held raises no event and disposes nothing.
        if (groupName != value)
        {
          if (groupName != null)
          {
            editableStringViewModel = groupName;
          }
          this.m_GroupName = value;
          // Bindings are notified of the new instance before the old one is disposed, so handlers
          // running during the event can still use the old object.
          this.RaisePropertyChanged("GroupName");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        // Keeps this reachable until the setter finishes, so it cannot be collected while the
        // callback registration and the event above still refer to it.
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel NCOutputFolder
    {
      get
      {
        return this.m_NCOutputFolder;
      }
      // Example: setting null while a folder value is held skips registration, stores null, raises
      // NCOutputFolder and disposes the old instance. A second null assignment then finds null
      // equal to null and does nothing.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.NCOutputFolder = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel nCOutputFolder = this.m_NCOutputFolder;
        if (nCOutputFolder != value)
        {
          if (nCOutputFolder != null)
          {
            editableStringViewModel = nCOutputFolder;
          }
          this.m_NCOutputFolder = value;
          this.RaisePropertyChanged("NCOutputFolder");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel Comment
    {
      get
      {
        return this.m_Comment;
      }
      // The string passed to RaisePropertyChanged must match the property name exactly, or
      // bindings on Comment will not refresh.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.Comment = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel comment = this.m_Comment;
        if (comment != value)
        {
          if (comment != null)
          {
            editableStringViewModel = comment;
          }
          this.m_Comment = value;
          this.RaisePropertyChanged("Comment");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel Description
    {
      get
      {
        return this.m_Description;
      }
      // Example: going from instance A to instance B registers a callback for B, stores B, raises
      // Description, then disposes A. A must not be used after this setter returns.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.Description = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel description = this.m_Description;
        if (description != value)
        {
          if (description != null)
          {
            editableStringViewModel = description;
          }
          this.m_Description = value;
          this.RaisePropertyChanged("Description");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel MachineDefinitionFilePath
    {
      get
      {
        return this.m_MachineDefinitionFilePath;
      }
      // A new lambda is built on each non-null assignment, so each assignment hands over a
      // separate delegate, all targeting this property.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.MachineDefinitionFilePath = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel machineDefinitionFilePath = this.m_MachineDefinitionFilePath;
        if (machineDefinitionFilePath != value)
        {
          if (machineDefinitionFilePath != null)
          {
            editableStringViewModel = machineDefinitionFilePath;
          }
          this.m_MachineDefinitionFilePath = value;
          this.RaisePropertyChanged("MachineDefinitionFilePath");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel ControlDefinitionFilePath
    {
      get
      {
        return this.m_ControlDefinitionFilePath;
      }
      // Reading the property after a replacement returns the new instance. A reference obtained
      // before the assignment now points at a disposed object.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.ControlDefinitionFilePath = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel controlDefinitionFilePath = this.m_ControlDefinitionFilePath;
        if (controlDefinitionFilePath != value)
        {
          if (controlDefinitionFilePath != null)
          {
            editableStringViewModel = controlDefinitionFilePath;
          }
          this.m_ControlDefinitionFilePath = value;
          this.RaisePropertyChanged("ControlDefinitionFilePath");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel PostFilePath
    {
      get
      {
        return this.m_PostFilePath;
      }
      // If RaisePropertyChanged throws, the field already holds the new value but the old instance
      // is never disposed, because disposal comes after the event.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.PostFilePath = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel postFilePath = this.m_PostFilePath;
        if (postFilePath != value)
        {
          if (postFilePath != null)
          {
            editableStringViewModel = postFilePath;
          }
          this.m_PostFilePath = value;
          this.RaisePropertyChanged("PostFilePath");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel ShowHousing
    {
      get
      {
        return this.m_ShowHousing;
      }
      // Flag properties register through RegisterBoolSetter with an Action of
      // EditableBoolViewModel. Otherwise they keep the same swap, notify, then dispose order.
      private set
      {
        if (value != null)
        {
          this.RegisterBoolSetter(new Action<EditableBoolViewModel>(newValue => this.ShowHousing = newValue));
        }
        EditableBoolViewModel editableBoolViewModel = null;
        EditableBoolViewModel showHousing = this.m_ShowHousing;
        if (showHousing != value)
        {
          if (showHousing != null)
          {
            editableBoolViewModel = showHousing;
          }
          this.m_ShowHousing = value;
          this.RaisePropertyChanged("ShowHousing");
          if (editableBoolViewModel != null)
          {
            editableBoolViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel ToolLibraryFilePath
    {
      get
      {
        return this.m_ToolLibraryFilePath;
      }
      // If the old instance's Dispose throws, the field and the change notification have already
      // moved to the new value, so the property stays updated.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.ToolLibraryFilePath = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel toolLibraryFilePath = this.m_ToolLibraryFilePath;
        if (toolLibraryFilePath != value)
        {
          if (toolLibraryFilePath != null)
          {
            editableStringViewModel = toolLibraryFilePath;
          }
          this.m_ToolLibraryFilePath = value;
          this.RaisePropertyChanged("ToolLibraryFilePath");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel OperationLibraryFilePath
    {
      get
      {
        return this.m_OperationLibraryFilePath;
      }
      // Registration comes before the equality check, so reassigning the instance already held
      // still registers a fresh callback.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.OperationLibraryFilePath = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel operationLibraryFilePath = this.m_OperationLibraryFilePath;
        if (operationLibraryFilePath != value)
        {
          if (operationLibraryFilePath != null)
          {
            editableStringViewModel = operationLibraryFilePath;
          }
          this.m_OperationLibraryFilePath = value;
          this.RaisePropertyChanged("OperationLibraryFilePath");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableStringViewModel OperationDefaultsFilePath
    {
      get
      {
        return this.m_OperationDefaultsFilePath;
      }
      // Each property owns the instance it holds, because replacing it disposes that instance. One
      // instance shared by two properties would be disposed while the other still returns it.
      private set
      {
        if (value != null)
        {
          this.RegisterStringSetter(new Action<EditableStringViewModel>(newValue => this.OperationDefaultsFilePath = newValue));
        }
        EditableStringViewModel editableStringViewModel = null;
        EditableStringViewModel operationDefaultsFilePath = this.m_OperationDefaultsFilePath;
        if (operationDefaultsFilePath != value)
        {
          if (operationDefaultsFilePath != null)
          {
            editableStringViewModel = operationDefaultsFilePath;
          }
          this.m_OperationDefaultsFilePath = value;
          this.RaisePropertyChanged("OperationDefaultsFilePath");
          if (editableStringViewModel != null)
          {
            editableStringViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel DisplayOperationComments
    {
      get
      {
        return this.m_DisplayOperationComments;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterBoolSetter(new Action<EditableBoolViewModel>(newValue => this.DisplayOperationComments = newValue));
        }
        EditableBoolViewModel editableBoolViewModel = null;
        EditableBoolViewModel displayOperationComments = this.m_DisplayOperationComments;
        if (displayOperationComments != value)
        {
          if (displayOperationComments != null)
          {
            editableBoolViewModel = displayOperationComments;
          }
          this.m_DisplayOperationComments = value;
          this.RaisePropertyChanged("DisplayOperationComments");
          if (editableBoolViewModel != null)
          {
            editableBoolViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel DisplayMachineName
    {
      get
      {
        return this.m_DisplayMachineName;
      }
      // Same order as the other flags. Only the DisplayMachineName field and event name differ.
      private set
      {
        if (value != null)
        {
          this.RegisterBoolSetter(new Action<EditableBoolViewModel>(newValue => this.DisplayMachineName = newValue));
        }
        EditableBoolViewModel editableBoolViewModel = null;
        EditableBoolViewModel displayMachineName = this.m_DisplayMachineName;
        if (displayMachineName != value)
        {
          if (displayMachineName != null)
          {
            editableBoolViewModel = displayMachineName;
          }
          this.m_DisplayMachineName = value;
          this.RaisePropertyChanged("DisplayMachineName");
          if (editableBoolViewModel != null)
          {
            editableBoolViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel DisplayGroupName
    {
      get
      {
        return this.m_DisplayGroupName;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterBoolSetter(new Action<EditableBoolViewModel>(newValue => this.DisplayGroupName = newValue));
        }
        EditableBoolViewModel editableBoolViewModel = null;
        EditableBoolViewModel displayGroupName = this.m_DisplayGroupName;
        if (displayGroupName != value)
        {
          if (displayGroupName != null)
          {
            editableBoolViewModel = displayGroupName;
          }
          this.m_DisplayGroupName = value;
          this.RaisePropertyChanged("DisplayGroupName");
          if (editableBoolViewModel != null)
          {
            editableBoolViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableBoolViewModel DisplayGroupComments
    {
      get
      {
        return this.m_DisplayGroupComments;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterBoolSetter(new Action<EditableBoolViewModel>(newValue => this.DisplayGroupComments = newValue));
        }
        EditableBoolViewModel editableBoolViewModel = null;
        EditableBoolViewModel displayGroupComments = this.m_DisplayGroupComments;
        if (displayGroupComments != value)
        {
          if (displayGroupComments != null)
          {
            editableBoolViewModel = displayGroupComments;
          }
          this.m_DisplayGroupComments = value;
          this.RaisePropertyChanged("DisplayGroupComments");
          if (editableBoolViewModel != null)
          {
            editableBoolViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableIntViewModel ProgramNumberDefault
    {
      get
      {
        return this.m_ProgramNumberDefault;
      }
      // The integer setting registers through RegisterIntSetter with an Action of
      // EditableIntViewModel.
      private set
      {
        if (value != null)
        {
          this.RegisterIntSetter(new Action<EditableIntViewModel>(newValue => this.ProgramNumberDefault = newValue));
        }
        EditableIntViewModel editableIntViewModel = null;
        EditableIntViewModel programNumberDefault = this.m_ProgramNumberDefault;
        if (programNumberDefault != value)
        {
          if (programNumberDefault != null)
          {
            editableIntViewModel = programNumberDefault;
          }
          this.m_ProgramNumberDefault = value;
          this.RaisePropertyChanged("ProgramNumberDefault");
          if (editableIntViewModel != null)
          {
            editableIntViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableDoubleViewModel SequenceNumberStart
    {
      get
      {
        return this.m_SequenceNumberStart;
      }
      // Double-valued settings register through RegisterDoubleSetter.
      private set
      {
        if (value != null)
        {
          this.RegisterDoubleSetter(new Action<EditableDoubleViewModel>(newValue => this.SequenceNumberStart = newValue));
        }
        EditableDoubleViewModel editableDoubleViewModel = null;
        EditableDoubleViewModel sequenceNumberStart = this.m_SequenceNumberStart;
        if (sequenceNumberStart != value)
        {
          if (sequenceNumberStart != null)
          {
            editableDoubleViewModel = sequenceNumberStart;
          }
          this.m_SequenceNumberStart = value;
          this.RaisePropertyChanged("SequenceNumberStart");
          if (editableDoubleViewModel != null)
          {
            editableDoubleViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    public EditableDoubleViewModel SequenceNumberIncrement
    {
      get
      {
        return this.m_SequenceNumberIncrement;
      }
      // Independent of SequenceNumberStart: replacing one neither notifies nor disposes the other.
      private set
      {
        if (value != null)
        {
          this.RegisterDoubleSetter(new Action<EditableDoubleViewModel>(newValue => this.SequenceNumberIncrement = newValue));
        }
        EditableDoubleViewModel editableDoubleViewModel = null;
        EditableDoubleViewModel sequenceNumberIncrement = this.m_SequenceNumberIncrement;
        if (sequenceNumberIncrement != value)
        {
          if (sequenceNumberIncrement != null)
          {
            editableDoubleViewModel = sequenceNumberIncrement;
          }
          this.m_SequenceNumberIncrement = value;
          this.RaisePropertyChanged("SequenceNumberIncrement");
          if (editableDoubleViewModel != null)
          {
            editableDoubleViewModel.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// DisplayName holds the name without the Command suffix. RaisePropertyChanged still reports
    /// the full property name.
    /// </summary>
    [DisplayName("SelectNCOutputFolder")]
    public ICommand SelectNCOutputFolderCommand
    {
      get
      {
        return this.m_SelectNCOutputFolderCommand;
      }
      // Commands keep the editable-value order, but register through RegisterCommandDestroyer and
      // keep the old value only as IDisposable.
      private set
      {
        if (value != null)
        {
          // The lambda reassigns this command property. Invoking it with null clears the field,
          // raises the change and disposes the held command through this same setter.
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectNCOutputFolderCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand selectNCOutputFolderCommand = this.m_SelectNCOutputFolderCommand;
        if (selectNCOutputFolderCommand != value)
        {
          if (selectNCOutputFolderCommand != null)
          {
            // The as cast yields null for commands that do not implement IDisposable. Such
            // commands are replaced without being disposed.
            disposable = selectNCOutputFolderCommand as IDisposable;
          }
          this.m_SelectNCOutputFolderCommand = value;
          this.RaisePropertyChanged("SelectNCOutputFolderCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SelectMachineDefinitionFile")]
    public ICommand SelectMachineDefinitionFileCommand
    {
      get
      {
        return this.m_SelectMachineDefinitionFileCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectMachineDefinitionFileCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand selectMachineDefinitionFileCommand = this.m_SelectMachineDefinitionFileCommand;
        if (selectMachineDefinitionFileCommand != value)
        {
          if (selectMachineDefinitionFileCommand != null)
          {
            disposable = selectMachineDefinitionFileCommand as IDisposable;
          }
          this.m_SelectMachineDefinitionFileCommand = value;
          this.RaisePropertyChanged("SelectMachineDefinitionFileCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("ConfigureMachine")]
    public ICommand ConfigureMachineCommand
    {
      get
      {
        return this.m_ConfigureMachineCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.ConfigureMachineCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand configureMachineCommand = this.m_ConfigureMachineCommand;
        if (configureMachineCommand != value)
        {
          if (configureMachineCommand != null)
          {
            disposable = configureMachineCommand as IDisposable;
          }
          this.m_ConfigureMachineCommand = value;
          this.RaisePropertyChanged("ConfigureMachineCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SelectToolLibraryFile")]
    public ICommand SelectToolLibraryFileCommand
    {
      get
      {
        return this.m_SelectToolLibraryFileCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectToolLibraryFileCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand selectToolLibraryFileCommand = this.m_SelectToolLibraryFileCommand;
        if (selectToolLibraryFileCommand != value)
        {
          if (selectToolLibraryFileCommand != null)
          {
            disposable = selectToolLibraryFileCommand as IDisposable;
          }
          this.m_SelectToolLibraryFileCommand = value;
          this.RaisePropertyChanged("SelectToolLibraryFileCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("LaunchToolManager")]
    public ICommand LaunchToolManagerCommand
    {
      get
      {
        return this.m_LaunchToolManagerCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.LaunchToolManagerCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand launchToolManagerCommand = this.m_LaunchToolManagerCommand;
        if (launchToolManagerCommand != value)
        {
          if (launchToolManagerCommand != null)
          {
            disposable = launchToolManagerCommand as IDisposable;
          }
          this.m_LaunchToolManagerCommand = value;
          this.RaisePropertyChanged("LaunchToolManagerCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SelectOperationLibraryFile")]
    public ICommand SelectOperationLibraryFileCommand
    {
      get
      {
        return this.m_SelectOperationLibraryFileCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectOperationLibraryFileCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand selectOperationLibraryFileCommand = this.m_SelectOperationLibraryFileCommand;
        if (selectOperationLibraryFileCommand != value)
        {
          if (selectOperationLibraryFileCommand != null)
          {
            disposable = selectOperationLibraryFileCommand as IDisposable;
          }
          this.m_SelectOperationLibraryFileCommand = value;
          this.RaisePropertyChanged("SelectOperationLibraryFileCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EditOperationLibrary")]
    public ICommand EditOperationLibraryCommand
    {
      get
      {
        return this.m_EditOperationLibraryCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.EditOperationLibraryCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand editOperationLibraryCommand = this.m_EditOperationLibraryCommand;
        if (editOperationLibraryCommand != value)
        {
          if (editOperationLibraryCommand != null)
          {
            disposable = editOperationLibraryCommand as IDisposable;
          }
          this.m_EditOperationLibraryCommand = value;
          this.RaisePropertyChanged("EditOperationLibraryCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("SelectOperationDefaultsFile")]
    public ICommand SelectOperationDefaultsFileCommand
    {
      get
      {
        return this.m_SelectOperationDefaultsFileCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.SelectOperationDefaultsFileCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand selectOperationDefaultsFileCommand = this.m_SelectOperationDefaultsFileCommand;
        if (selectOperationDefaultsFileCommand != value)
        {
          if (selectOperationDefaultsFileCommand != null)
          {
            disposable = selectOperationDefaultsFileCommand as IDisposable;
          }
          this.m_SelectOperationDefaultsFileCommand = value;
          this.RaisePropertyChanged("SelectOperationDefaultsFileCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    [DisplayName("EditOperationDefaults")]
    public ICommand EditOperationDefaultsCommand
    {
      get
      {
        return this.m_EditOperationDefaultsCommand;
      }
      private set
      {
        if (value != null)
        {
          this.RegisterCommandDestroyer(new Action<ICommand>(newValue => this.EditOperationDefaultsCommand = newValue));
        }
        IDisposable disposable = null;
        ICommand editOperationDefaultsCommand = this.m_EditOperationDefaultsCommand;
        if (editOperationDefaultsCommand != value)
        {
          if (editOperationDefaultsCommand != null)
          {
            disposable = editOperationDefaultsCommand as IDisposable;
          }
          this.m_EditOperationDefaultsCommand = value;
          this.RaisePropertyChanged("EditOperationDefaultsCommand");
          if (disposable != null)
          {
            disposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Dispose(true) runs ReleaseManaged only while the flag is false. The return inside try still
    /// passes through the finally, so base.Dispose(true) runs even when ReleaseManaged throws. The
    /// bool parameter is marshaled as a single byte.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          if (!this.m_IsDisposed)
          {
            this.ReleaseManaged();
            this.m_IsDisposed = true;
          }
          return;
        }
        finally
        {
          // Runs on every Dispose(true) call, including repeated ones, so the base must accept
          // being called more than once.
          base.Dispose(true);
        }
      }
      // The finalizer path releases nothing here and always calls base.Dispose(false) from the
      // finally of an empty try.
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
