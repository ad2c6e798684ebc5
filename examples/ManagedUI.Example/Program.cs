/*
 * Wraps each of four natively created objects in its view model, printing how many native blocks
 * are live at each step so the counts can be compared. Each object comes from NativeHost.Create
 * and is wrapped in a using block, so its view model is disposed before the next object is made.
 * The host releases its objects only after every view model is gone. Show reports whether a view
 * model's RawNativeModel points at the object the host created.
 */
using System;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using JobSetup.Interop.MachineGroupSetup;
using NativeInterop;
using ZalvoBex.Interop.Planes;
using ZalvoBex.Interop.Toolpath;

namespace ManagedUI.Example
{
    /// <summary>
    /// Does the CAD host's part: makes native objects through the stand-in, a view model over
    /// each, prints what the view model holds, disposes it and lets the objects go.
    /// </summary>
    internal static unsafe class Program
    {
        private static void Main()
        {
            Console.WriteLine("native blocks before: " + NativeMemory.LiveBlocks);

            var planeSelection = NativeHost.Create<IToolpathPlaneSelection>();
            using (var viewModel = new ToolpathPlaneSelectionViewModel(planeSelection))
            {
                // Both pointers are cast to IntPtr so that Show can compare their addresses and
                // print them in hex.
                Show("toolpath plane selection", (IntPtr)planeSelection, (IntPtr)viewModel.RawNativeModel);
            }

            var comment = NativeHost.Create<IToolpathComment>();
            using (var viewModel = new ToolpathCommentViewModel(comment))
            {
                Show("toolpath comment", (IntPtr)comment, (IntPtr)viewModel.RawNativeModel);
            }

            var planes = NativeHost.Create<IPlaneReferenceCollection>();
            // The collection's address is printed directly because Show is not used for it.
            using (new PlaneReferenceViewModelCollection(planes))
            {
                Console.WriteLine("plane references: a collection over 0x" + ((IntPtr)planes).ToString("X") + ", native blocks " + NativeMemory.LiveBlocks);
            }

            var machine = NativeHost.Create<IMachine>();
            using (var viewModel = new MachineViewModel(machine))
            {
                Show("job setup machine", (IntPtr)machine, (IntPtr)viewModel.RawNativeModel);
            }

            Console.WriteLine("native blocks after disposal, held by the host: " + NativeMemory.LiveBlocks);
            // The releases come after all the using blocks, so every view model has been disposed
            // before the host lets go of the object under it.
            NativeHost.Release(planeSelection);
            NativeHost.Release(comment);
            NativeHost.Release(planes);
            NativeHost.Release(machine);
            Console.WriteLine("native blocks after the host lets go: " + NativeMemory.LiveBlocks);
        }

        private static void Show(string name, IntPtr created, IntPtr held)
        {
            // If the addresses are equal, the view model holds the very object the host created;
            // any other address means it holds a different native object.
            Console.WriteLine(name + ": model 0x" + held.ToString("X") + (held == created ? " (the host's object)" : " (not the host's object)") + ", native blocks " + NativeMemory.LiveBlocks);
        }
    }
}
