using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
namespace JobSetup.Interop.MachineGroupSetup
{
    public class StockModelListModalContentViewModel : StockModelListModalContentBase
    {
        private StockModelListModalViewModel m_Content;
        /// <summary>
        /// This override reads m_Content, so the base class's TypedContent setter and its field no
        /// longer affect what is returned.
        /// </summary>
        public override StockModelListModalViewModel TypedContent
        {
            get
            {
                return this.m_Content;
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
            // The child is disposed without clearing m_Content, so TypedContent still returns the
            // disposed view model afterward.
            StockModelListModalViewModel stockModelListModalViewModel = this.m_Content;
            if (stockModelListModalViewModel != null)
            {
                stockModelListModalViewModel.Dispose();
            }
            GC.KeepAlive(this);
        }
    }
}
