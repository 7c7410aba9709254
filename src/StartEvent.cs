/*
 * Wraps a native start event in a managed class whose calls forward its stored native pointer
 * through gdcmPINVOKE; Dispose frees that object only when this wrapper owns it.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class StartEvent : AnyEvent {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base gets the upcast pointer; this class keeps the original for its own calls.
  /// </summary>
  internal StartEvent(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.StartEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StartEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared first so a second Dispose cannot delete the native object again.
          swigCMemOwn = false;
          gdcmPINVOKE.delete_StartEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public StartEvent() : this(gdcmPINVOKE.new_StartEvent(), true) {
  }

  public override string GetEventName() {
    string ret = gdcmPINVOKE.StartEvent_GetEventName(swigCPtr);
    return ret;
  }

  public override bool CheckEvent(Event e) {
    bool ret = gdcmPINVOKE.StartEvent_CheckEvent(swigCPtr, Event.getCPtr(e));
    return ret;
  }

  public override Event MakeObject() {
    IntPtr cPtr = gdcmPINVOKE.StartEvent_MakeObject(swigCPtr);
    // The returned Event does not own its native memory.
    Event ret = (cPtr == IntPtr.Zero) ? null : new Event(cPtr, false);
    return ret;
  }

}

}
