/*
 * Base wrapper for native element values. It reads and sets the length as a VL, clears the value
 * and prints it to a native stream. Subclasses such as ByteValue pass an upcast pointer here.
 * Ownership decides whether Dispose frees the native value.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Value : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Value(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Value obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Value() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_Value(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual VL GetLength() {
    // Each call wraps the returned pointer as owned, so every VL it returns frees its own native
    // object when disposed, apart from this Value.
    VL ret = new VL(gdcmPINVOKE.Value_GetLength(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A null VL crosses as a zero handle; any error reported natively is rethrown here.
  /// </summary>
  public virtual void SetLength(VL l) {
    gdcmPINVOKE.Value_SetLength(swigCPtr, VL.getCPtr(l));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Clear() {
    gdcmPINVOKE.Value_Clear(swigCPtr);
  }

  /// <summary>
  /// The stream comes from gdcm.NewOutputStream, and its bytes are read afterwards with
  /// gdcm.GetOutputStreamBytes.
  /// </summary>
  public virtual void Print(SWIGTYPE_p_std__ostream arg0) {
    gdcmPINVOKE.Value_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(arg0));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
