/*
 * Holds a native smart pointer to a sequence of encapsulated fragments and forwards each call
 * through gdcmPINVOKE. Fragments are added, counted, fetched by index or iterated with Begin and
 * End, and their bytes read back with GetBuffer and GetFragBuffer or written to a native stream
 * with WriteBuffer; the length can be set, read or computed. Returned wrappers differ in
 * ownership: iterators and VL values own their native objects, while the sequence, fragment and
 * table wrappers do not.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SmartPtrFrag : IDisposable {
  /// <summary>
  /// Native handle; replaced by a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, Dispose leaves the native object alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal SmartPtrFrag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SmartPtrFrag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SmartPtrFrag() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing the flag before the delete and zeroing the handle afterward make repeat disposal a
  /// no-op; the lock serializes an explicit Dispose with the finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SmartPtrFrag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SmartPtrFrag() : this(gdcmPINVOKE.new_SmartPtrFrag__SWIG_0(), true) {
  }

  /// <summary>
  /// A null argument becomes a zero handle; a native error is rethrown after construction.
  /// </summary>
  public SmartPtrFrag(SmartPtrFrag p) : this(gdcmPINVOKE.new_SmartPtrFrag__SWIG_1(SmartPtrFrag.getCPtr(p)), true) {
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps an existing SequenceOfFragments in a new owning smart pointer.
  /// </summary>
  public SmartPtrFrag(SequenceOfFragments p) : this(gdcmPINVOKE.new_SmartPtrFrag__SWIG_2(SequenceOfFragments.getCPtr(p)), true) {
  }

  public SequenceOfFragments __deref__() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFrag___deref__(swigCPtr);
    SequenceOfFragments ret = (cPtr == IntPtr.Zero) ? null : new SequenceOfFragments(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Wraps the native result with no zero check, unlike __deref__ and GetPointer.
  /// </summary>
  public SequenceOfFragments __ref__() {
    SequenceOfFragments ret = new SequenceOfFragments(gdcmPINVOKE.SmartPtrFrag___ref__(swigCPtr), false);
    return ret;
  }

  public SequenceOfFragments GetPointer() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFrag_GetPointer(swigCPtr);
    SequenceOfFragments ret = (cPtr == IntPtr.Zero) ? null : new SequenceOfFragments(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Begin and End each return an owning iterator wrapper whose Dispose frees that native iterator.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator Begin() {
    SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator(gdcmPINVOKE.SmartPtrFrag_Begin__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator End() {
    SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator(gdcmPINVOKE.SmartPtrFrag_End__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns an owning VL wrapper.
  /// </summary>
  public VL GetLength() {
    VL ret = new VL(gdcmPINVOKE.SmartPtrFrag_GetLength(swigCPtr), true);
    return ret;
  }

  public void SetLength(VL length) {
    gdcmPINVOKE.SmartPtrFrag_SetLength(swigCPtr, VL.getCPtr(length));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    gdcmPINVOKE.SmartPtrFrag_Clear(swigCPtr);
  }

  public void AddFragment(Fragment item) {
    gdcmPINVOKE.SmartPtrFrag_AddFragment(swigCPtr, Fragment.getCPtr(item));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a plain uint, while ComputeLength returns its result as an owning VL wrapper.
  /// </summary>
  public uint ComputeByteLength() {
    uint ret = gdcmPINVOKE.SmartPtrFrag_ComputeByteLength(swigCPtr);
    return ret;
  }

  public VL ComputeLength() {
    VL ret = new VL(gdcmPINVOKE.SmartPtrFrag_ComputeLength(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The string is passed straight to the native call with the caller's length, and no
  /// pending-exception check follows.
  /// </summary>
  public bool GetBuffer(string buffer, uint length)
 {
    bool ret = gdcmPINVOKE.SmartPtrFrag_GetBuffer(swigCPtr, buffer, length);
    return ret;
  }

  /// <summary>
  /// length is passed as a native pointer handle rather than a managed value; fragNb selects the
  /// fragment.
  /// </summary>
  public bool GetFragBuffer(uint fragNb, string buffer, SWIGTYPE_p_unsigned_long length)
 {
    bool ret = gdcmPINVOKE.SmartPtrFrag_GetFragBuffer(swigCPtr, fragNb, buffer, SWIGTYPE_p_unsigned_long.getCPtr(length));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumberOfFragments() {
    uint ret = gdcmPINVOKE.SmartPtrFrag_GetNumberOfFragments(swigCPtr);
    return ret;
  }

  public Fragment GetFragment(uint num) {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFrag_GetFragment(swigCPtr, num);
    // A zero pointer (out of range) yields null, and the Fragment wrapper does not own the object it
    // points to.
    Fragment ret = (cPtr == IntPtr.Zero) ? null : new Fragment(cPtr, false);
    return ret;
  }

  public bool WriteBuffer(SWIGTYPE_p_std__ostream os) {
    bool ret = gdcmPINVOKE.SmartPtrFrag_WriteBuffer(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, so disposing it leaves the native table in place.
  /// </summary>
  public SWIGTYPE_p_BasicOffsetTable GetTable() {
    SWIGTYPE_p_BasicOffsetTable ret = new SWIGTYPE_p_BasicOffsetTable(gdcmPINVOKE.SmartPtrFrag_GetTable__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The result owns its new native pointer.
  /// </summary>
  public SmartPtrFrag New() {
    SmartPtrFrag ret = new SmartPtrFrag(gdcmPINVOKE.SmartPtrFrag_New(swigCPtr), true);
    return ret;
  }

  public void Print(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.SmartPtrFrag_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Lower-case name, separate from object.ToString, which this class does not override.
  /// </summary>
  public string toString() {
    string ret = gdcmPINVOKE.SmartPtrFrag_toString(swigCPtr);
    return ret;
  }

}

}
