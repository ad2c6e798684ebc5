// The part's own view models that its job setup view models name but that were absent: the
// tools of the tool settings, the material list modal and its content, and the material
// references.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Interop;

namespace JobSetup.Interop.MachineGroupSetup
{
    /// <summary>
    /// A tool of the tool settings, over the host's tool reference.
    /// </summary>
    public class ToolReferenceViewModel : IDisposable
    {
        private readonly ToolReferenceHandle tool;

        public unsafe ToolReferenceViewModel(IToolReference* tool)
        {
            this.tool = new ToolReferenceHandle(tool);
        }

        public void Dispose() => tool.Dispose();
    }

    /// <summary>
    /// The tools of the tool settings, as the host adds them; disposing disposes them.
    /// </summary>
    public class ToolReferenceViewModelCollection : ObservableCollection<ToolReferenceViewModel>, IDisposable
    {
        public void Dispose()
        {
            foreach (var tool in this)
            {
                tool.Dispose();
            }
        }
    }

    /// <summary>
    /// The material list modal, over the host's list modal.
    /// </summary>
    public class MaterialListModalViewModel : ListModalViewModelBase
    {
        public unsafe MaterialListModalViewModel(IMaterialListModal* model)
            : base(model)
        {
        }

        /// <summary>
        /// Edits the sources of the material list: a holder of the native sources and one of a
        /// new observer of them.
        /// </summary>
        public class EditableListSourcesViewModel : IDisposable
        {
            private readonly EditableListSourcesHandle sources;
            private readonly ListSourcesObserverHandle observer;

            public unsafe EditableListSourcesViewModel(IMaterialListModal.IEditableListSources* sources)
            {
                this.sources = new EditableListSourcesHandle(sources);
                observer = new ListSourcesObserverHandle(NativeInterop.NativeMemory.New<NativeListSourcesArgs>());
            }

            public void Dispose()
            {
                observer.Dispose();
                sources.Dispose();
            }
        }
    }

    /// <summary>
    /// The content of the material list modal window.
    /// </summary>
    public class MaterialListModalContentViewModel : ModalContentBaseViewModel
    {
        public MaterialListModalContentViewModel(MaterialListModalViewModel content)
        {
            TypedContent = content;
        }

        public MaterialListModalViewModel TypedContent { get; }

        public override INotifyPropertyChanged Content => TypedContent;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                TypedContent?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}

namespace ManagedUI.Interop
{
    /// <summary>
    /// The material references of the material list, over the host's collection.
    /// </summary>
    public class MaterialReferenceCollectionViewModel : IDisposable
    {
        private readonly NativeRecordHolder<NativeMaterialReferenceCollection> collection;

        public unsafe MaterialReferenceCollectionViewModel(NativeMaterialReferenceCollection* collection)
        {
            this.collection = new NativeRecordHolder<NativeMaterialReferenceCollection>(collection);
        }

        public void Dispose() => collection.Dispose();
    }
}

/// <summary>
/// Holds the host's engineering information in a native record.
/// </summary>
public sealed unsafe class EngineeringInformationHandle : NativeRecordHolder<IEngineeringInformation>
{
    public EngineeringInformationHandle(IEngineeringInformation* model)
        : base(model)
    {
    }

    public IEngineeringInformation* get() => Target;
}

/// <summary>
/// Holds the observer of the engineering information in a native record.
/// </summary>
public sealed unsafe class EngineeringObserverHandle : NativeRecordHolder<ManagedUI.Interop.NativeModelObserverArgs>
{
    public EngineeringObserverHandle(ManagedUI.Interop.NativeModelObserverArgs* observer)
        : base(observer)
    {
    }
}
