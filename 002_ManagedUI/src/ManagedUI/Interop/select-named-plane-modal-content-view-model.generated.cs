/*
 * Hosts a SelectNamedPlaneViewModel as the content of a modal and exposes it both as the general
 * Content and as TypedContent. Content reads the virtual TypedContent, so it returns whatever the
 * derived getter yields. Disposal runs most-derived first: the derived class disposes the held
 * content, then the base sets its flag once, and each level then calls its own base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
  public abstract class ModalNamedPlaneContentBase : ModalContentBaseViewModel, IDisposable
  {
    private bool m_IsDisposed;
    private ZalvoBex.Interop.Planes.SelectNamedPlaneViewModel m_TypedContent;

    /// <summary>
    /// OnDestroy and OnFinalize are private, so same-named methods in the derived class do not
    /// replace them; each Dispose calls the version of its own level.
    /// </summary>
    private void OnDestroy()
    {
      if (this.m_IsDisposed)
        return;
      this.OnFinalize();
      this.m_IsDisposed = true;
    }

    private void OnFinalize()
    {
    }

    public override INotifyPropertyChanged Content
    {
      get
      {
        try
        {
          return this.TypedContent;
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }

    public virtual ZalvoBex.Interop.Planes.SelectNamedPlaneViewModel TypedContent
    {
      get
      {
        try
        {
          return this.m_TypedContent;
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
      // The derived class overrides only the getter; values set here go to the base field, which
      // the derived getter reads.
      set
      {
        this.m_TypedContent = value;
        GC.KeepAlive(this);
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.OnDestroy();
        }
        finally
        {
          // base.Dispose sits in a finally, so the base view model is disposed even if OnDestroy
          // throws.
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          this.OnFinalize();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
  }
}
namespace ZalvoBex.Interop.Planes
{
  public class SelectNamedPlaneModalContentViewModel : ModalNamedPlaneContentBase
  {
    private void OnDestroy()
    {
      // Disposes the content set through the setter and held in the base field.
      SelectNamedPlaneViewModel disposable = this.TypedContent;
      if (disposable != null)
        ((IDisposable) disposable).Dispose();
      GC.KeepAlive(this);
    }

    public override SelectNamedPlaneViewModel TypedContent
    {
      get
      {
        try
        {
          return base.TypedContent;
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The content is disposed before base.Dispose(true) runs, and the field still refers to
          // it afterwards.
          this.OnDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
  }
}
