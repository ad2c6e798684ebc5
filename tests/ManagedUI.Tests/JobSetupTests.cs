/*
 * Exercises job setup view models built over objects from NativeHost: assign-value commands, the
 * rename command, tool sorting, stock source and workholding state that follow their collections,
 * and the release of native records on dispose. Push calls private property setters through
 * reflection. Items reaches the inner list of a ReadOnlyObservableCollection, so tests feed values
 * in from outside. The NativeMemory collection keeps xunit from running these tests in parallel
 * with others in that collection, so the LiveBlocks counts in CheckReleased are not disturbed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using JobSetup.Interop.MachineGroupSetup;
using ManagedUI.Interop;
using NativeInterop;
using Xunit;

namespace ManagedUI.Tests
{
    /// <summary>
    /// Job setup view models over the host's native objects. The test does the host's part: it
    /// makes the native objects through the stand-in and pushes values in through the private
    /// property setters and the wrapped item lists, as the host does.
    /// </summary>
    [Collection("NativeMemory")]
    public unsafe class JobSetupTests
    {
        /// <summary>
        /// A tool reference with a fixed number, so the sort test can check order. SortCommand is
        /// given "Number", the name of this property.
        /// </summary>
        private sealed class Tool : ToolReferenceViewModel
        {
            public Tool(int number)
                : base(NativeHost.Create<IToolReference>())
            {
                Number = number;
            }

            public int Number { get; }
        }

        private static void Push(object viewModel, string property, object value)
        {
            // GetSetMethod(true) also returns a private setter. If the name matches no property,
            // or the property has no setter, the chained call throws NullReferenceException.
            viewModel.GetType().GetProperty(property).GetSetMethod(true).Invoke(viewModel, new[] { value });
        }

        private static IList<T> Items<T>(ReadOnlyObservableCollection<T> collection)
        {
            // ReadOnlyObservableCollection derives from ReadOnlyCollection, whose non-public Items
            // property returns the wrapped list. Changing that list raises the read-only
            // collection's change events, as the view models would see from the host.
            return (IList<T>)typeof(ReadOnlyCollection<T>).GetProperty("Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(collection);
        }

        private static EditableBoolViewModel Flag()
        {
            // Each call makes a new flag over its own native object.
            return new EditableBoolViewModel(NativeHost.Create<NativeObject>());
        }

        /// <summary>
        /// Assigns the last member name of the editor's value type, then an unknown name, which the
        /// handler rejects and which leaves the value as it was.
        /// </summary>
        private static void CheckAssign(IDisposable editor)
        {
            // The using disposes the editor even when an assertion fails.
            using (editor)
            {
                var value = editor.GetType().GetProperty("Value");
                var command = (ICommand)editor.GetType().GetProperty("AssignValueCommand").GetValue(editor);
                // Enum.GetNames returns names sorted by underlying value, so Last is the member
                // with the largest value. Value must be enum-typed for this to work.
                var name = Enum.GetNames(value.PropertyType).Last();

                command.Execute(name);
                Assert.Equal(name, value.GetValue(editor).ToString());

                Assert.Throws<ArgumentException>(() => command.Execute("NoSuchMember"));
                Assert.Equal(name, value.GetValue(editor).ToString());
            }
        }

        [Fact]
        public void AssignValueCommandsParseTheMemberNameAndRejectAnUnknownOne()
        {
            // Each editor wraps a different editable enum value from the native side. The last one
            // is built with no native object.
            CheckAssign(new HardnessUnitViewModel(NativeHost.Create<IMaterialModal.IEditableHardnessUnit>()));
            CheckAssign(new IsoGroupValueViewModel(NativeHost.Create<IMaterialModal.IEditableISOGroupValue>()));
            CheckAssign(new ShapeTypeViewModel(NativeHost.Create<ISafetyZone.IEditableShapeType>()));
            CheckAssign(new RotationAxisViewModelBase(NativeHost.Create<ISafetyZone.IEditableRotationAxis>()));
            CheckAssign(new AxisValueEditor(NativeHost.Create<IStockSetup.IEditableCylinderAxis>()));
            CheckAssign(new CylindricalAnchorEditor(NativeHost.Create<IStockSetup.IEditableCylindricalStockAnchorType>()));
            CheckAssign(new RectangularAnchorEditor(NativeHost.Create<IStockSetup.IEditableRectangularStockAnchorType>()));
            CheckAssign(new PositionAssignViewModel(NativeHost.Create<ISimulation.IEditablePosition>()));
            CheckAssign(new AssignableArrowValueViewModel(NativeHost.Create<IStockSetup.IEditableArrowValueType>()));
            CheckAssign(new AssignValueViewModel());
        }

        [Fact]
        public void RenameStartsEditingTheNameOnlyWhenItIsEditable()
        {
            using (var fixture = new FixtureReferenceViewModel(NativeHost.Create<IFixtureReference>()))
            {
                // IsEditingName has no public setter, so the test installs a flag for the command
                // to set. IsNameEditable is still false here, so CanExecute is false.
                Push(fixture, "IsEditingName", Flag());
                Assert.False(fixture.RenameCommand.CanExecute(null));

                fixture.IsNameEditable = true;
                Assert.True(fixture.RenameCommand.CanExecute(null));
                // Executing the command turns the installed flag on.
                fixture.RenameCommand.Execute(null);
                Assert.True(fixture.IsEditingName.Value);
            }
        }

        [Fact]
        public void SortCommandSortsTheToolsAndReversesOnTheSameColumn()
        {
            using (var settings = new ToolSettingsViewModel())
            {
                var tools = new ToolReferenceViewModelCollection();
                // The collection is pushed while empty and filled afterwards, so SortedTools must
                // follow additions made after it was set.
                Push(settings, "Tools", tools);
                tools.Add(new Tool(2));
                tools.Add(new Tool(3));
                tools.Add(new Tool(1));
                // Before any sort command, SortedTools already holds all three tools.
                Assert.Equal(3, settings.SortedTools.Count);

                int[] Numbers() => settings.SortedTools.Cast<Tool>().Select(tool => tool.Number).ToArray();

                // The first sort on a column is ascending. Sorting the same column again reverses
                // it.
                settings.SortCommand.Execute("Number");
                Assert.Equal(new[] { 1, 2, 3 }, Numbers());
                settings.SortCommand.Execute("Number");
                Assert.Equal(new[] { 3, 2, 1 }, Numbers());

                // A new tool goes to its place in the current order.
                tools.Add(new Tool(4));
                Assert.Equal(new[] { 4, 3, 2, 1 }, Numbers());

                // A removed tool leaves the sorted list.
                tools.RemoveAt(0);
                // The tools list is in insertion order 2, 3, 1, 4, so index 0 is tool 2. That
                // leaves 4, 3, 1 in descending order.
                Assert.Equal(new[] { 4, 3, 1 }, Numbers());

                tools.Clear();
                Assert.Empty(settings.SortedTools);

                // A collection set with tools already in it lists them, in the current order.
                Push(settings, "Tools", new ToolReferenceViewModelCollection { new Tool(5), new Tool(7), new Tool(6) });
                // The descending order chosen earlier survives replacing the collection: 5, 7, 6
                // are listed as 7, 6, 5.
                Assert.Equal(new[] { 7, 6, 5 }, Numbers());
            }
        }

        [Fact]
        public void StockSourceFollowsTheFirstStockReference()
        {
            using (var stockSetup = new StockSetupViewModel(NativeHost.Create<IStockSetup>()))
            {
                // The references wrap a native collection. Items are added to its inner list from
                // outside, as the host would add them.
                var references = new WrappedStockReferenceCollection(NativeHost.Create<NativeStockReferenceCollection>());
                Push(stockSetup, "StockReferences", references);

                var stock = new StockReferenceViewModel(NativeHost.Create<IStockReference>()) { DefineStockBy = StockReferenceViewModel.Source.Cylindrical };
                Items(references).Add(stock);
                // StockSource takes DefineStockBy from the first reference in the list.
                Assert.Equal(StockReferenceViewModel.Source.Cylindrical, stockSetup.StockSource);

                Items(references).Clear();
                // With no references left, StockSource falls back to Undefined. The test then
                // disposes the stock itself.
                Assert.Equal(StockReferenceViewModel.Source.Undefined, stockSetup.StockSource);
                stock.Dispose();
            }
        }

        [Fact]
        public void WorkholdingFollowsItsFixturesAndTheirEnableFlag()
        {
            using (var workholding = new WorkholdingViewModel(NativeHost.Create<IWorkholding>()))
            {
                var preview = new FixturePreviewSettingsViewModel(NativeHost.Create<IFixturePreviewSettings>());
                var enabled = Flag();
                var fixtures = new FixtureReferenceViewModelCollection(NativeHost.Create<IFixtureReferenceCollection>(), null);
                // All three values reach the view model through private setters, before any of
                // them changes.
                Push(workholding, "PreviewSettings", preview);
                Push(workholding, "AreFixturesEnabled", enabled);
                Push(workholding, "FixtureReferences", fixtures);

                // The enable flag drives the preview's IsContentEnabled in both directions.
                enabled.Value = true;
                Assert.True(preview.IsContentEnabled);
                enabled.Value = false;
                Assert.False(preview.IsContentEnabled);

                Items(fixtures).Add(new FixtureReferenceViewModel(NativeHost.Create<IFixtureReference>()));
                // AreFixturesDefined turns true on the first fixture and turns false again once
                // the list is emptied.
                Assert.True(workholding.AreFixturesDefined);
                Items(fixtures).Clear();
                Assert.False(workholding.AreFixturesDefined);
            }
        }

        /// <summary>
        /// Each view model holds records of its native model while it lives; disposing frees them
        /// once, and the host's object stays the host's.
        /// </summary>
        private static void CheckReleased<TModel>(Func<IntPtr, IDisposable> create) where TModel : unmanaged
        {
            // LiveBlocks counts native blocks still held. The model is one block, so baseline + 1
            // is the level with only the model alive.
            var baseline = NativeMemory.LiveBlocks;
            var model = NativeHost.Create<TModel>();
            var viewModel = create((IntPtr)model);
            // A count above baseline + 1 shows that the view model allocated records of its own
            // when it was constructed.
            Assert.True(NativeMemory.LiveBlocks > baseline + 1);

            viewModel.Dispose();
            Assert.Equal(baseline + 1, NativeMemory.LiveBlocks);
            // A second Dispose frees nothing more, so the count does not change.
            viewModel.Dispose();
            Assert.Equal(baseline + 1, NativeMemory.LiveBlocks);

            // The test, not the view model, releases the model, which brings the count back to the
            // baseline.
            NativeHost.Release(model);
            Assert.Equal(baseline, NativeMemory.LiveBlocks);
        }

        [Fact]
        public void JobSetupViewModelsAndCollectionsReleaseTheirNativeRecordsOnDispose()
        {
            // Each lambda casts the IntPtr back to the model's pointer type for the constructor.
            CheckReleased<IMachine>(model => new MachineViewModel((IMachine*)model));
            CheckReleased<IMachineReference>(model => new MachineReferenceViewModel((IMachineReference*)model));
            CheckReleased<IStockSetup>(model => new StockSetupViewModel((IStockSetup*)model));
            CheckReleased<ISimulation>(model => new SimulationViewModel((ISimulation*)model));
            CheckReleased<IMaterialModal>(model => new MaterialModalViewModel((IMaterialModal*)model));
            CheckReleased<IEngineeringInformation>(model => new EngineeringInformationViewModel((IEngineeringInformation*)model));
            CheckReleased<NativeStockReferenceCollection>(model => new WrappedStockReferenceCollection((NativeStockReferenceCollection*)model));
            CheckReleased<IFixtureReferenceCollection>(model => new FixtureReferenceViewModelCollection((IFixtureReferenceCollection*)model, null));
            CheckReleased<NativeMachineReference>(model => new MachineReferenceCollection((NativeMachineReference*)model));
            CheckReleased<ReferenceCollectionNative>(model => new StockModelReferenceCollection((ReferenceCollectionNative*)model));
            CheckReleased<NativeCollection>(model => new NativeBackedCollection((NativeCollection*)model));
        }
    }
}
