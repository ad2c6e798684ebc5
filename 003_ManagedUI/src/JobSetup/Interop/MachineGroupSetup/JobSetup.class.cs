/*
 * A view model for a tool settings panel. It exposes a tool collection, a sorted mirror of that
 * collection, a feed calculation source selector, and a set of editable numeric and boolean
 * settings, each held as its own child view model. Every child property except SortedTools shares
 * one private setter pattern: register a write-back callback with the base, swap the reference,
 * raise PropertyChanged under the property name, then dispose the replaced child. Sort clicks
 * record a header key and a direction, and SortTools reorders sortedTools in place through the
 * filtering service. OnToolsCollectionChanged copies item changes into sortedTools and re-sorts
 * after each one, except after a reset.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class ToolSettingsViewModel : global::ManagedUI.Interop.ViewModelBase
    {
        /// <summary>
        /// Child view model for the feed calculation source choice. Over AssignValueViewModel,
        /// whose Value holds a FeedCalculationSource, it adds only a disposed flag.
        /// </summary>
        public class EditableFeedCalculationSourceViewModel : global::ManagedUI.Interop.AssignValueViewModel
        {
            bool m_IsDisposed;
            /// <summary>
            /// Dispose(true) sets m_IsDisposed and then always reaches base.Dispose(true) through
            /// finally. Dispose(false) leaves the flag alone and only forwards to the base. A
            /// second Dispose(true) keeps the flag true and calls the base again.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                    base.Dispose(false);
                }
            }
        }
        /// <summary>
        /// Values follow declaration order, from Tool as 0 to UserDefined as 3, so Tool is what an
        /// unassigned field of this type holds. AssignValueViewModel parses these member names from
        /// command strings, so renaming a member changes which strings are accepted.
        /// </summary>
        public enum FeedCalculationSource
        {
            Tool,
            Material,
            Defaults,
            UserDefined
        }
        bool m_IsDisposed;
        /// <summary>
        /// Supplies the sorted order for SortTools from a column key and a direction. SortTools
        /// calls it without a null check, so it has to be assigned before any sort click or
        /// collection change is handled.
        /// </summary>
        CNCSoftware.Controls.Services.Filtering.CollectionFilteringService<global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModel> m_FilteringService;
        /// <summary>
        /// Header key of the last accepted sort click. It is null until the first click, and
        /// OnSortCommand compares against it to decide whether to flip the direction.
        /// </summary>
        string m_LastHeaderClicked;
        /// <summary>
        /// Direction read by SortTools. It starts false, and the first header click sets it to
        /// true.
        /// </summary>
        bool m_SortIsAscending;
        global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModelCollection m_Tools;
        global::JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.EditableFeedCalculationSourceViewModel m_CalculateFeedFrom;
        global::ManagedUI.Interop.EditableDoubleViewModel m_SpindleSpeed;
        global::ManagedUI.Interop.EditableDoubleViewModel m_FeedRate;
        global::ManagedUI.Interop.EditableDoubleViewModel m_RetractRate;
        global::ManagedUI.Interop.EditableDoubleViewModel m_PlungeRate;
        global::ManagedUI.Interop.EditableBoolViewModel m_UseReduceArcFeed;
        global::ManagedUI.Interop.EditableDoubleViewModel m_MinimumArcFeed;
        global::ManagedUI.Interop.EditableBoolViewModel m_AssignToolNumbersSequentially;
        global::ManagedUI.Interop.EditableBoolViewModel m_WarnDuplicateToolNumbers;
        global::ManagedUI.Interop.EditableBoolViewModel m_UseToolStepPeckCoolant;
        global::ManagedUI.Interop.EditableBoolViewModel m_SearchToolLibraryForToolNumber;
        global::ManagedUI.Interop.EditableBoolViewModel m_OverrideDefaultsWithModalValues;
        global::ManagedUI.Interop.EditableBoolViewModel m_OverrideClearanceHeight;
        global::ManagedUI.Interop.EditableBoolViewModel m_OverrideRetractHeight;
        global::ManagedUI.Interop.EditableBoolViewModel m_OverrideFeedPlane;
        /// <summary>
        /// Sorted mirror of the tools. SortTools rebuilds it in place, so the same instance stays
        /// bound while its order changes.
        /// </summary>
        ObservableCollection<global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModel> sortedTools;
        System.Windows.Input.ICommand m_SortCommand;
        System.Windows.Input.ICommand m_OpenToolManagerCommand;
        System.Collections.Specialized.NotifyCollectionChangedEventHandler m_CollectionChangedHandler;
        /// <summary>
        /// Owns the current tool collection. Replacing it disposes the previous collection once
        /// listeners have been told of the change.
        /// </summary>
        public global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModelCollection Tools
        {
            get
            {
                return m_Tools;
            }
            private set
            {
                // Each non-null assignment registers a callback with the base that writes back
                // through this same setter, so any value later handed to it takes the same swap,
                // notify and dispose path. Assigning the current instance again registers another
                // callback but skips everything else.
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModelCollection>(tools => Tools = tools));
                }
                global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModelCollection oldValue = m_Tools;
                // This is a reference comparison, so setting the current value again neither
                // announces it nor disposes it.
                if (oldValue != value)
                {
                    m_Tools = value;
                    // Notification comes before disposal, so PropertyChanged handlers that still
                    // touch the old object find it undisposed.
                    RaisePropertyChanged("Tools");
                    // On the first assignment the field is still null, so nothing is disposed.
                    oldValue?.Dispose();
                }
                // Keeps this object reachable until the setter has finished, so it cannot be
                // finalized partway through the call. Most methods here end with the same call.
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Follows the same swap, notify and dispose pattern as Tools. SpindleSpeed through
        /// OverrideFeedPlane below repeat it, each with its own field and property name.
        /// </summary>
        public global::JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.EditableFeedCalculationSourceViewModel CalculateFeedFrom
        {
            get
            {
                return m_CalculateFeedFrom;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.EditableFeedCalculationSourceViewModel>(source => CalculateFeedFrom = source));
                }
                global::JobSetup.Interop.MachineGroupSetup.ToolSettingsViewModel.EditableFeedCalculationSourceViewModel oldValue = m_CalculateFeedFrom;
                if (oldValue != value)
                {
                    m_CalculateFeedFrom = value;
                    RaisePropertyChanged("CalculateFeedFrom");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableDoubleViewModel SpindleSpeed
        {
            get
            {
                return m_SpindleSpeed;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableDoubleViewModel>(item => SpindleSpeed = item));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_SpindleSpeed;
                if (oldValue != value)
                {
                    m_SpindleSpeed = value;
                    RaisePropertyChanged("SpindleSpeed");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableDoubleViewModel FeedRate
        {
            get
            {
                return m_FeedRate;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableDoubleViewModel>(item => FeedRate = item));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_FeedRate;
                if (oldValue != value)
                {
                    m_FeedRate = value;
                    RaisePropertyChanged("FeedRate");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableDoubleViewModel RetractRate
        {
            get
            {
                return m_RetractRate;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableDoubleViewModel>(item => RetractRate = item));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_RetractRate;
                if (oldValue != value)
                {
                    m_RetractRate = value;
                    RaisePropertyChanged("RetractRate");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableDoubleViewModel PlungeRate
        {
            get
            {
                return m_PlungeRate;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableDoubleViewModel>(item => PlungeRate = item));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_PlungeRate;
                if (oldValue != value)
                {
                    m_PlungeRate = value;
                    RaisePropertyChanged("PlungeRate");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel UseReduceArcFeed
        {
            get
            {
                return m_UseReduceArcFeed;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => UseReduceArcFeed = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_UseReduceArcFeed;
                if (oldValue != value)
                {
                    m_UseReduceArcFeed = value;
                    RaisePropertyChanged("UseReduceArcFeed");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableDoubleViewModel MinimumArcFeed
        {
            get
            {
                return m_MinimumArcFeed;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableDoubleViewModel>(item => MinimumArcFeed = item));
                }
                global::ManagedUI.Interop.EditableDoubleViewModel oldValue = m_MinimumArcFeed;
                if (oldValue != value)
                {
                    m_MinimumArcFeed = value;
                    RaisePropertyChanged("MinimumArcFeed");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel AssignToolNumbersSequentially
        {
            get
            {
                return m_AssignToolNumbersSequentially;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => AssignToolNumbersSequentially = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_AssignToolNumbersSequentially;
                if (oldValue != value)
                {
                    m_AssignToolNumbersSequentially = value;
                    RaisePropertyChanged("AssignToolNumbersSequentially");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel WarnDuplicateToolNumbers
        {
            get
            {
                return m_WarnDuplicateToolNumbers;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => WarnDuplicateToolNumbers = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_WarnDuplicateToolNumbers;
                if (oldValue != value)
                {
                    m_WarnDuplicateToolNumbers = value;
                    RaisePropertyChanged("WarnDuplicateToolNumbers");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel UseToolStepPeckCoolant
        {
            get
            {
                return m_UseToolStepPeckCoolant;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => UseToolStepPeckCoolant = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_UseToolStepPeckCoolant;
                if (oldValue != value)
                {
                    m_UseToolStepPeckCoolant = value;
                    RaisePropertyChanged("UseToolStepPeckCoolant");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel SearchToolLibraryForToolNumber
        {
            get
            {
                return m_SearchToolLibraryForToolNumber;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => SearchToolLibraryForToolNumber = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_SearchToolLibraryForToolNumber;
                if (oldValue != value)
                {
                    m_SearchToolLibraryForToolNumber = value;
                    RaisePropertyChanged("SearchToolLibraryForToolNumber");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel OverrideDefaultsWithModalValues
        {
            get
            {
                return m_OverrideDefaultsWithModalValues;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => OverrideDefaultsWithModalValues = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_OverrideDefaultsWithModalValues;
                if (oldValue != value)
                {
                    m_OverrideDefaultsWithModalValues = value;
                    RaisePropertyChanged("OverrideDefaultsWithModalValues");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel OverrideClearanceHeight
        {
            get
            {
                return m_OverrideClearanceHeight;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => OverrideClearanceHeight = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_OverrideClearanceHeight;
                if (oldValue != value)
                {
                    m_OverrideClearanceHeight = value;
                    RaisePropertyChanged("OverrideClearanceHeight");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel OverrideRetractHeight
        {
            get
            {
                return m_OverrideRetractHeight;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => OverrideRetractHeight = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_OverrideRetractHeight;
                if (oldValue != value)
                {
                    m_OverrideRetractHeight = value;
                    RaisePropertyChanged("OverrideRetractHeight");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        public global::ManagedUI.Interop.EditableBoolViewModel OverrideFeedPlane
        {
            get
            {
                return m_OverrideFeedPlane;
            }
            private set
            {
                if (value != null)
                {
                    RegisterDestroyer(new Action<global::ManagedUI.Interop.EditableBoolViewModel>(item => OverrideFeedPlane = item));
                }
                global::ManagedUI.Interop.EditableBoolViewModel oldValue = m_OverrideFeedPlane;
                if (oldValue != value)
                {
                    m_OverrideFeedPlane = value;
                    RaisePropertyChanged("OverrideFeedPlane");
                    oldValue?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Unlike the other properties, this setter only stores the reference: it raises no
        /// PropertyChanged, registers nothing and disposes nothing. OnToolsCollectionChanged and
        /// SortTools work on whatever collection is stored here.
        /// </summary>
        public ObservableCollection<global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModel> SortedTools
        {
            get
            {
                return sortedTools;
            }
            set
            {
                sortedTools = value;
            }
        }
        /// <summary>
        /// Command properties follow the child pattern through RegisterCommandDestroyer. A replaced
        /// command is disposed only if it implements IDisposable.
        /// </summary>
        [System.ComponentModel.DisplayName("Sort")]
        public System.Windows.Input.ICommand SortCommand { get { return m_SortCommand; } private set { if (value != null) RegisterCommandDestroyer(new Action<System.Windows.Input.ICommand>(command => SortCommand = command)); System.Windows.Input.ICommand old = m_SortCommand; if (old != value) { m_SortCommand = value; RaisePropertyChanged("SortCommand"); if (old is System.IDisposable dispose_old) dispose_old.Dispose();} GC.KeepAlive(this); } }
        [System.ComponentModel.DisplayName("OpenToolManager")]
        public System.Windows.Input.ICommand OpenToolManagerCommand { get { return m_OpenToolManagerCommand; } private set { if (value != null) RegisterCommandDestroyer(new Action<System.Windows.Input.ICommand>(command => OpenToolManagerCommand = command)); System.Windows.Input.ICommand old = m_OpenToolManagerCommand; if (old != value) { m_OpenToolManagerCommand = value; RaisePropertyChanged("OpenToolManagerCommand"); if (old is System.IDisposable dispose_old) dispose_old.Dispose();} GC.KeepAlive(this); } }
        /// <summary>
        /// Handles a column header key from the Sort command. Example: clicking "Name" sorts
        /// ascending, clicking "Name" again flips to descending, and clicking "Number" then starts
        /// that column ascending.
        /// </summary>
        private void OnSortCommand(string value)
        {
            // A null key is ignored, leaving the header, the direction and the current order
            // untouched.
            if (value == null)
            {
                GC.KeepAlive(this);
                return;
            }

            bool ascending = true;
            // The comparison is culture-sensitive and case-sensitive, so "name" and "Name" count
            // as different columns and start ascending. On the first click m_LastHeaderClicked is
            // null, which never equals a non-null key, so sorting starts ascending.
            if (string.Compare(value, m_LastHeaderClicked) == 0)
            {
                // The user clicked the same column, so reverse the sorting direction
                ascending = !m_SortIsAscending;
            }

            // Both fields are stored before SortTools runs because it reads them from the fields
            // rather than taking parameters.
            m_SortIsAscending = ascending;
            m_LastHeaderClicked = value;
            SortTools();
        }
        /// <summary>
        /// Mirrors changes of the source tools into sortedTools. Add, Remove, Replace, Move and
        /// Reset are handled.
        /// </summary>
        private void OnToolsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Each branch works with the items in e rather than their indexes, so positions in
            // sortedTools never have to match the source; the sort that follows sets the order.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    {
                        // Each new item is cast to ToolReferenceViewModel. An item of any other
                        // type throws InvalidCastException before the remaining items are added.
                        foreach (var item in e.NewItems)
                        {
                            sortedTools.Add((global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModel)item);
                        }
                        SortTools();
                        break;
                    }

                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                    {
                        // Old items are removed before new ones are added. For Move both lists
                        // hold the same items, so each ends up in sortedTools exactly once. For
                        // Replace the outgoing tool leaves and the incoming one joins. Remove
                        // drops only the first equal entry and does nothing if none matches.
                        if (e.OldItems != null)
                        {
                            foreach (var item in e.OldItems)
                            {
                                sortedTools.Remove((global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModel)item);
                            }
                        }
                        if (e.NewItems != null)
                        {
                            foreach (var item in e.NewItems)
                            {
                                sortedTools.Add((global::JobSetup.Interop.MachineGroupSetup.ToolReferenceViewModel)item);
                            }
                        }
                        SortTools();
                        break;
                    }

                // Reset only empties the mirror: nothing is re-added and no sort runs, so
                // sortedTools stays empty until later events add items.
                case NotifyCollectionChangedAction.Reset:
                    sortedTools.Clear();
                    break;
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Rebuilds sortedTools in the order the filtering service returns for the stored header
        /// and direction.
        /// </summary>
        private void SortTools()
        {
            // Before any header click, this passes a null key and false; what SortBy does with
            // them is up to the service.
            var sortedItems = m_FilteringService.SortBy(sortedTools, m_LastHeaderClicked, m_SortIsAscending);

            // Clearing and refilling keeps the same collection instance, so bindings stay
            // attached. Observers get one Reset notification and then one Add per tool; three
            // tools produce a Reset and three Adds.
            sortedTools.Clear();

            foreach (var item in sortedItems)
            {
                sortedTools.Add(item);
            }

            GC.KeepAlive(this);
        }
        /// <summary>
        /// Has the same shape as the nested view model's Dispose: the flag is set and
        /// base.Dispose(true) runs from finally, while the disposing=false path forwards to the
        /// base without touching the flag.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
                base.Dispose(false);
            }
        }
    }
}
