/*
 * Base wrapper for native events. It owns or borrows a native pointer, forwards name, match and
 * copy queries, and frees the pointer on Dispose only when owned. Subclasses pass an upcast
 * pointer here and keep their own.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Event : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Event(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Event obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Event() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose() calls this with true and the finalizer with false; the lock keeps two callers from
  /// both passing the handle check.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_Event(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string GetEventName() {
    string ret = gdcmPINVOKE.Event_GetEventName(swigCPtr);
    return ret;
  }

  public virtual bool CheckEvent(Event e) {
    bool ret = gdcmPINVOKE.Event_CheckEvent(swigCPtr, Event.getCPtr(e));
    return ret;
  }

  public virtual Event MakeObject() {
    IntPtr cPtr = gdcmPINVOKE.Event_MakeObject(swigCPtr);
    // The result is always wrapped as a borrowed Event, so its managed type is Event whatever the
    // native type is.
    Event ret = (cPtr == IntPtr.Zero) ? null : new Event(cPtr, false);
    return ret;
  }

}

}
