/*
 * Wraps a native gdcm SequenceOfFragments in a managed Value subclass and forwards every member to
 * gdcmPINVOKE, with the native pointer held in swigCPtr. The constructor gives the base class an
 * upcast pointer and keeps the derived pointer for its own calls. Dispose deletes the native
 * object only when this wrapper owns it. Calls that can report a native error check
 * SWIGPendingException afterwards and rethrow it. Returned objects are wrapped either as owners
 * (lengths, iterators, the smart pointer) or without ownership (fragments, the offset table).
 */
using System;
using System.Runtime.InteropServices;

namespace gdcm {

public class SequenceOfFragments : Value {
  /// <summary>
  /// Pointer of the derived native type; the HandleRef keeps this wrapper reachable for the whole
  /// of each P/Invoke call that uses it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether disposal deletes the native object; the base receives the pointer
  /// converted to the Value type, while this class keeps the original one.
  /// </summary>
  internal SequenceOfFragments(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.SequenceOfFragments_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SequenceOfFragments obj) {
    // A null wrapper becomes a zero handle, so passing null into a native call hands over a null
    // pointer instead of throwing here.
    return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete and the handle zeroed after it, so a repeated
        // Dispose never deletes twice; base.Dispose still runs on every call.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SequenceOfFragments(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator Begin() {
    // The iterator wrapper is created as owner of the native iterator object it receives, and End
    // does the same.
    SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator(gdcmPINVOKE.SequenceOfFragments_Begin__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator End() {
    SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator(gdcmPINVOKE.SequenceOfFragments_End__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SequenceOfFragments() : this(gdcmPINVOKE.new_SequenceOfFragments(), true) {
  }

  public override VL GetLength() {
    // The VL wrapper is marked as owning the native value it receives, unlike the non-owning
    // wrappers returned by GetFragment and GetTable.
    VL ret = new VL(gdcmPINVOKE.SequenceOfFragments_GetLength(swigCPtr), true);
    return ret;
  }

  public override void SetLength(VL length) {
    gdcmPINVOKE.SequenceOfFragments_SetLength(swigCPtr, VL.getCPtr(length));
    // A native error during the call is held as a pending exception and rethrown here, on the
    // calling thread, after the native call has returned.
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void Clear() {
    gdcmPINVOKE.SequenceOfFragments_Clear(swigCPtr);
  }

  public void AddFragment(Fragment item) {
    gdcmPINVOKE.SequenceOfFragments_AddFragment(swigCPtr, Fragment.getCPtr(item));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint ComputeByteLength() {
    uint ret = gdcmPINVOKE.SequenceOfFragments_ComputeByteLength(swigCPtr);
    return ret;
  }

  public VL ComputeLength() {
    VL ret = new VL(gdcmPINVOKE.SequenceOfFragments_ComputeLength(swigCPtr), true);
    return ret;
  }

  public bool GetBuffer(string buffer, uint length) {
    // The buffer string and length go straight to the native call; only the bool result comes
    // back, and no pending-exception check follows.
    bool ret = gdcmPINVOKE.SequenceOfFragments_GetBuffer(swigCPtr, buffer, length);
    return ret;
  }

  public bool GetFragBuffer(uint fragNb, string buffer, SWIGTYPE_p_unsigned_long length) {
    // length is passed by its native pointer, so the native side can read or write the value it
    // points to.
    bool ret = gdcmPINVOKE.SequenceOfFragments_GetFragBuffer(swigCPtr, fragNb, buffer, SWIGTYPE_p_unsigned_long.getCPtr(length));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfFragments() {
    uint ret = gdcmPINVOKE.SequenceOfFragments_GetNumberOfFragments(swigCPtr);
    return ret;
  }

  public Fragment GetFragment(uint num) {
    IntPtr cPtr = gdcmPINVOKE.SequenceOfFragments_GetFragment(swigCPtr, num);
    // The returned wrapper does not own the fragment and never frees it; null out of range.
    Fragment ret = (cPtr == IntPtr.Zero) ? null : new Fragment(cPtr, false);
    return ret;
  }

  public bool WriteBuffer(SWIGTYPE_p_std__ostream os) {
    bool ret = gdcmPINVOKE.SequenceOfFragments_WriteBuffer(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_BasicOffsetTable GetTable() {
    // Created with false, so disposing the returned table wrapper leaves the native table
    // untouched.
    SWIGTYPE_p_BasicOffsetTable ret = new SWIGTYPE_p_BasicOffsetTable(gdcmPINVOKE.SequenceOfFragments_GetTable__SWIG_0(swigCPtr), false);
    return ret;
  }

  public static SmartPtrFrag New() {
    // Unlike the public constructor, New hands the native object to a SmartPtrFrag that is marked
    // as owning it.
    SmartPtrFrag ret = new SmartPtrFrag(gdcmPINVOKE.SequenceOfFragments_New(), true);
    return ret;
  }

  public override void Print(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.SequenceOfFragments_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public string toString() {
    string ret = gdcmPINVOKE.SequenceOfFragments_toString(swigCPtr);
    return ret;
  }
}

}
