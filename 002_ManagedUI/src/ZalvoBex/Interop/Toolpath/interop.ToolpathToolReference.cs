/*
 * View model for a toolpath tool reference. It adds the disposal flag and an icon conversion on
 * top of ToolReferenceNativeBase. CreateBitmapSourceFromHIcon turns a native icon handle into a
 * square WPF BitmapSource of the requested size. When no icon is given it builds a placeholder
 * filled with a single palette colour.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZalvoBex.Interop.Toolpath
{
    using Color = System.Windows.Media.Color;

    public partial class ToolpathToolReferenceViewModel : ToolReferenceNativeBase
    {
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    // base.Dispose(true) still runs from the finally when this early return is
                    // taken.
                    if (m_IsDisposed) return;
                    m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // The base ignores false, so this path does nothing.
                    base.Dispose(false);
                }
            }
        }

        private unsafe BitmapSource CreateBitmapSourceFromHIcon(HICON__* icon, int size)
        {
            int linebytes;
            IntPtr nativeIcon;
            Int32Rect iconRect;
            BitmapSizeOptions bitmapSource;
            // With no icon, a square 1-bit indexed image is built instead. Example: size 32 gives
            // a stride of 4 bytes and 128 zero bytes.
            if (icon == null)
            {
                linebytes = size / 8;
                PixelFormat pixelFormat;
                BitmapPalette palette;
                Color color;
                // All bytes are zero, so every pixel uses palette index 0, which is the only
                // entry: red.
                byte[] empty = new byte[linebytes * size];
                List<Color> list = new List<Color>();
                color = Colors.Red;
                list.Add(color);
                palette = new BitmapPalette(list);
                pixelFormat = PixelFormats.Indexed1;
                // The image is 96 DPI on both axes, with one row of linebytes bytes per scan line.
                BitmapSource imageSource = BitmapSource.Create(size, size, 96, 96, pixelFormat, palette, empty, linebytes);
                GC.KeepAlive(this);
                return imageSource;
            }
            // Both the source rectangle and the output size are size by size, so the icon is
            // cropped to and scaled to that square.
            bitmapSource = BitmapSizeOptions.FromWidthAndHeight(size, size);
            iconRect = new Int32Rect(0, 0, size, size);
            nativeIcon = new IntPtr((void*)icon);
            BitmapSource imageSource1 = Imaging.CreateBitmapSourceFromHIcon(nativeIcon, iconRect, bitmapSource);
            GC.KeepAlive(this);
            return imageSource1;
        }
    }
}
