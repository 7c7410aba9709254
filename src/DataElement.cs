/*
 * Wraps a native data element. The public constructor creates one from a Tag and owns it, while
 * the getters hand back its byte value and fragment sequence as borrowed wrappers. The setters
 * forward to the native element and then rethrow any error the native call left pending on this
 * thread. Dispose frees the native element only when this wrapper owns it, and at most once.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class DataElement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DataElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle after it make a second Dispose,
  /// or the finalizer after an explicit Dispose, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_DataElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null Tag crosses as a zero handle, and the error the native side stores for it is thrown
  /// here after the constructor chain has run.
  /// </summary>
  public DataElement(Tag t) : this(gdcmPINVOKE.new_DataElement(Tag.getCPtr(t)), true) {
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetVR(VR vr) {
    gdcmPINVOKE.DataElement_SetVR(swigCPtr, VR.getCPtr(vr));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array is pinned for the call, and the byte count comes from the VL argument, not from
  /// array.Length.
  /// </summary>
  public void SetByteValue(byte[] array, VL length) {
    gdcmPINVOKE.DataElement_SetByteValue(swigCPtr, array, VL.getCPtr(length));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public ByteValue GetByteValue() {
    IntPtr cPtr = gdcmPINVOKE.DataElement_GetByteValue(swigCPtr);
    // A zero pointer, meaning no byte value, becomes null; otherwise the wrapper is borrowed and
    // never frees the native value.
    ByteValue ret = (cPtr == IntPtr.Zero) ? null : new ByteValue(cPtr, false);
    return ret;
  }

  public void SetValue(Value vl) {
    gdcmPINVOKE.DataElement_SetValue(swigCPtr, Value.getCPtr(vl));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public SequenceOfFragments GetSequenceOfFragments() {
    IntPtr cPtr = gdcmPINVOKE.DataElement_GetSequenceOfFragments(swigCPtr);
    SequenceOfFragments ret = (cPtr == IntPtr.Zero) ? null : new SequenceOfFragments(cPtr, false);
    return ret;
  }

}

}
