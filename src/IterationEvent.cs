/*
 * Wraps a native iteration event behind the event base class. Name lookup, event matching and
 * object creation all go to native calls through the handle in swigCPtr, and the native object is
 * freed on disposal only when this wrapper owns it.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class IterationEvent : AnyEvent {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer after a native upcast, while swigCPtr keeps the original
  /// pointer so the calls below address the derived native type.
  /// </summary>
  internal IterationEvent(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.IterationEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IterationEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The owner flag is cleared before the native delete, so the object is deleted at most once.
    // The handle is zeroed even when this wrapper does not own the object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_IterationEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public IterationEvent() : this(gdcmPINVOKE.new_IterationEvent(), true) {
  }

  public override string GetEventName() {
    string ret = gdcmPINVOKE.IterationEvent_GetEventName(swigCPtr);
    return ret;
  }

  public override bool CheckEvent(Event e) {
    bool ret = gdcmPINVOKE.IterationEvent_CheckEvent(swigCPtr, Event.getCPtr(e));
    return ret;
  }

  public override Event MakeObject() {
    IntPtr cPtr = gdcmPINVOKE.IterationEvent_MakeObject(swigCPtr);
    // The event made here is wrapped without ownership, so disposing it does not delete the native
    // object. A zero pointer gives null.
    Event ret = (cPtr == IntPtr.Zero) ? null : new Event(cPtr, false);
    return ret;
  }

}

}
