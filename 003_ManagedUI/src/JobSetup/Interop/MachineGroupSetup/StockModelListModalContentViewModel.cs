using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
namespace JobSetup.Interop.MachineGroupSetup
{
    public class StockModelListModalContentViewModel : StockModelListModalContentBase
    {
        /// <summary>
        /// This override reads the content set through the base class's TypedContent setter.
        /// </summary>
        public override StockModelListModalViewModel TypedContent
        {
            get
            {
                return base.TypedContent;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Child content is disposed before the base tears down the modal.
                    this.DisposeContent();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        private void DisposeContent()
        {
            // The child is disposed without clearing it, so TypedContent still returns the disposed
            // view model afterward.
            StockModelListModalViewModel stockModelListModalViewModel = this.TypedContent;
            if (stockModelListModalViewModel != null)
            {
                stockModelListModalViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
