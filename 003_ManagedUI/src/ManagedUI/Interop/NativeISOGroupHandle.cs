/*
 * Owns a native block and exposes the editable ISO-group pointer stored in its first slot.
 * GetModelPointer and the member-selection accessor read that same slot and return the same
 * pointer. reset passes the block to a native helper. Dispose runs one native routine when called
 * from Dispose() and another otherwise.
 */
using ManagedUI.Interop;
using Microsoft.CSharp;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows;

namespace ManagedUI.Interop {
    public sealed partial class NativeISOGroupHandle : IDisposable {

        private unsafe global::NativeInterop.Block16Record17* pPtr;

        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue* GetModelPointer() {
            // pPtr must point to memory whose first pointer-sized slot holds the model pointer; if
            // pPtr is null, this read faults.
            var modelPointer = *((Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue**)(this.pPtr));
            GC.KeepAlive(this);
            return modelPointer;
        }
        
        [SpecialName]
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue* op_MemberSelection() {
            var modelPointer = *((Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue**)(this.pPtr));
            GC.KeepAlive(this);
            return modelPointer;
        }
        
        public unsafe void reset() {
            Module1.gvg(pPtr);
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The public Dispose passes true, so this branch is its path.
                klc();
            }
            else {
                klb();
            }
        }
        
        public void Dispose() {
            Dispose(true);
            // Finalization is suppressed after the explicit release.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
