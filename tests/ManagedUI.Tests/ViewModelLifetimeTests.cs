/*
 * Checks that view models over native host objects give back the pointer they were built on, and
 * that their own native allocations are freed on Dispose while the host's objects are not.
 * CheckLifetime drives each case: it counts live native blocks, builds the view model, and pushes
 * a value into each named property through its non-public setter. It then disposes twice and
 * releases the host objects, expecting the count to return to where it started. WrappedCollection
 * reads the native pointer out of a collection view model's private base-class field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Input;
using ManagedUI.Interop;
using NativeInterop;
using Xunit;
using ZalvoBex.Interop.Chaining;
using ZalvoBex.Interop.Color;
using ZalvoBex.Interop.Planes;
using ZalvoBex.Interop.Toolpath;

namespace ManagedUI.Tests
{
    /// <summary>
    /// View models over native objects of the CAD host. The test does the host's part: it makes
    /// the native objects through the stand-in and pushes values in through the private property
    /// setters, as the host does.
    /// </summary>
    [Collection("NativeMemory")]
    public unsafe class ViewModelLifetimeTests
    {
        /// <summary>
        /// A do-nothing command that only records Dispose, so the test can check that a view model
        /// disposes any command pushed into it.
        /// </summary>
        private sealed class HostCommand : ICommand, IDisposable
        {
            public bool IsDisposed { get; private set; }

            public event EventHandler CanExecuteChanged { add { } remove { } }

            public bool CanExecute(object parameter) => true;

            public void Execute(object parameter)
            {
            }

            public void Dispose() => IsDisposed = true;
        }

        private static void Push(object viewModel, string property, object value)
        {
            // GetSetMethod(true) also returns a private setter; a misspelled property name makes
            // GetProperty return null and the call throw.
            viewModel.GetType().GetProperty(property).GetSetMethod(true).Invoke(viewModel, new[] { value });
        }

        /// <summary>
        /// Makes the view model over a new host object, pushes the values in, checks the native
        /// model it gives back, disposes it twice and checks what was released.
        /// </summary>
        private static void CheckLifetime<TModel>(Func<IntPtr, IDisposable> create, Func<IDisposable, IntPtr> nativeModel, params string[] properties) where TModel : unmanaged
        {
            // Taken before anything is made, so the final check can demand an exact return to this
            // count.
            var baseline = NativeMemory.LiveBlocks;
            var model = NativeHost.Create<TModel>();
            var viewModel = create((IntPtr)model);
            Assert.Equal((IntPtr)model, nativeModel(viewModel));

            var hostObjects = new List<IntPtr> { (IntPtr)model };
            var pushed = new Dictionary<string, object>();
            foreach (var property in properties)
            {
                // The property's declared type picks the value: an ICommand gets a HostCommand,
                // and anything else gets a fresh native object in a double, bool or string
                // editable view model, with string as the fallback for every other type.
                var type = viewModel.GetType().GetProperty(property).PropertyType;
                object value;
                if (type == typeof(ICommand))
                {
                    value = new HostCommand();
                }
                else
                {
                    var native = NativeHost.Create<NativeObject>();
                    // Every object added here belongs to the host and must outlive the view
                    // model's Dispose.
                    hostObjects.Add((IntPtr)native);
                    value = type == typeof(EditableDoubleViewModel) ? new EditableDoubleViewModel(native)
                        : type == typeof(EditableBoolViewModel) ? new EditableBoolViewModel(native)
                        : (object)new EditableStringViewModel(native);
                }

                Push(viewModel, property, value);
                pushed[property] = value;
            }

            // Subscribing only after all pushes means the list holds just the notifications raised
            // by Dispose.
            var changed = new List<string>();
            ((INotifyPropertyChanged)viewModel).PropertyChanged += (sender, e) => changed.Add(e.PropertyName);
            // This snapshot includes whatever records and observers the view model allocated for
            // the pushed values.
            var heldByViewModel = NativeMemory.LiveBlocks;

            viewModel.Dispose();

            foreach (var property in properties)
            {
                Assert.Null(viewModel.GetType().GetProperty(property).GetValue(viewModel));
                Assert.Contains(property, changed);
                if (pushed[property] is HostCommand command)
                {
                    Assert.True(command.IsDisposed);
                }
            }

            // The view model's records and observers are freed; the host's objects are not.
            Assert.True(NativeMemory.LiveBlocks < heldByViewModel);
            // For example, OriginX, OriginY and a command push two native objects, so the expected
            // count is baseline + 3 with the model.
            Assert.Equal(baseline + hostObjects.Count, NativeMemory.LiveBlocks);

            // A second Dispose must free nothing more and must not throw.
            viewModel.Dispose();
            Assert.Equal(baseline + hostObjects.Count, NativeMemory.LiveBlocks);

            // Each object is now held by the host alone.
            foreach (var hostObject in hostObjects)
            {
                // Drops the host's own reference, which is now the last one, so each object's
                // block is freed.
                NativeHost.Release((void*)hostObject);
            }

            Assert.Equal(baseline, NativeMemory.LiveBlocks);
        }

        private static IntPtr WrappedCollection(IDisposable collection)
        {
            // The field sits on the base type, so the lookup starts from BaseType; the wrapper
            // exposes either GetTarget or Get.
            var wrapping = collection.GetType().BaseType.GetField("m_spWrapping", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(collection);
            var target = wrapping.GetType().GetMethod("GetTarget") ?? wrapping.GetType().GetMethod("Get");
            // The method's return value arrives as a boxed pointer; the pointer-sized value at
            // that address is taken as the wrapped model.
            return *(IntPtr*)Pointer.Unbox(target.Invoke(wrapping, null));
        }

        [Fact]
        public void ViewModelsGiveBackTheirNativeModelAndReleaseItOnDispose()
        {
            CheckLifetime<IToolpathPlaneSelection>(
                model => new ToolpathPlaneSelectionViewModel((IToolpathPlaneSelection*)model),
                viewModel => (IntPtr)((ToolpathPlaneSelectionViewModel)viewModel).RawNativeModel,
                "OriginX", "OriginY", "CreateNewPlaneCommand");

            CheckLifetime<IToolpathComment>(
                model => new ToolpathCommentViewModel((IToolpathComment*)model),
                viewModel => (IntPtr)((ToolpathCommentViewModel)viewModel).RawNativeModel,
                "Comment", "OutputComment");

            CheckLifetime<IToolpathCannedText>(
                model => new ToolpathCannedTextViewModel((IToolpathCannedText*)model),
                viewModel => (IntPtr)((ToolpathCannedTextViewModel)viewModel).RawNativeModel,
                "AddCannedTextCommand", "RemoveCannedTextCommand");

            // The collections get no properties, so only the returned pointer and the block counts
            // are checked.
            CheckLifetime<IPlaneReferenceCollection>(
                model => new PlaneReferenceViewModelCollection((IPlaneReferenceCollection*)model),
                WrappedCollection);

            CheckLifetime<IChainReferenceCollection>(
                model => new ChainReferenceViewModelCollection((IChainReferenceCollection*)model),
                WrappedCollection);

            CheckLifetime<IColorReferenceCollection>(
                model => new ColorReferenceViewModelCollection((IColorReferenceCollection*)model),
                WrappedCollection);
        }
    }
}
