/*
 * Holds a native block for a model observer and forwards reset and disposal to native routines.
 * reset passes the block together with a caller-supplied target to a native helper. Dispose runs
 * one release routine when reached through Dispose() and another otherwise.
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
    public sealed partial class NativeObserverHandle : IDisposable {

        private unsafe global::NativeInterop.Block16Record69* pPtr;

        public unsafe void reset(NativeObserverTarget* ptr) {
            Module1.gza(pPtr, ptr);
            GC.KeepAlive(this);
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The public Dispose passes true, so it takes this branch and then suppresses
                // finalization.
                kle();
            }
            else {
                kld();
            }
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
