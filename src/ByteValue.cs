/*
 * Exposes a native byte value through its own pointer, beside the upcast one held by the Value
 * base, and copies its bytes into a managed array on request.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class ByteValue : Value {
  private HandleRef swigCPtr;

  internal ByteValue(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.ByteValue_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ByteValue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_ByteValue(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The array is pinned for the call and length goes across unchecked against buffer.Length, so
  /// the caller keeps length no larger than the array; the bool is the native result as is.
  /// </summary>
  public bool GetBuffer(byte[] buffer, uint length) {
    bool ret = gdcmPINVOKE.ByteValue_GetBuffer(swigCPtr, buffer, length);
    return ret;
  }

}

}
