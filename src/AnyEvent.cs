/*
 * Wraps a native event that can be matched against other events. The public constructor creates
 * the native object and owns it. Its name, match and copy queries go to its own native entry
 * points. The pointer handed up to Event is the upcast one, so each layer keeps its own native
 * pointer.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class AnyEvent : Event {
  private HandleRef swigCPtr;

  internal AnyEvent(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.AnyEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AnyEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This runs before Event's Dispose, and clearing swigCMemOwn here stops the base from deleting
  /// again through its upcast pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_AnyEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public AnyEvent() : this(gdcmPINVOKE.new_AnyEvent(), true) {
  }

  public override string GetEventName() {
    string ret = gdcmPINVOKE.AnyEvent_GetEventName(swigCPtr);
    return ret;
  }

  public override bool CheckEvent(Event e) {
    bool ret = gdcmPINVOKE.AnyEvent_CheckEvent(swigCPtr, Event.getCPtr(e));
    return ret;
  }

  public override Event MakeObject() {
    IntPtr cPtr = gdcmPINVOKE.AnyEvent_MakeObject(swigCPtr);
    // A zero pointer gives null; otherwise the copy is wrapped as a plain, non-owned Event.
    Event ret = (cPtr == IntPtr.Zero) ? null : new Event(cPtr, false);
    return ret;
  }

}

}
