/*
 * Wraps a native 32-bit value length. DataElement.SetByteValue and Value.SetLength take it, and
 * Value.GetLength returns it. The public constructor owns the native object, and GetValueLength
 * reads the number back.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class VL : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VL(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VL obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VL() {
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
          gdcmPINVOKE.delete_VL(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// 0xFFFFFFFF is the undefined length.
  /// </summary>
  public VL(uint vl) : this(gdcmPINVOKE.new_VL(vl), true) {
  }

  /// <summary>
  /// The raw uint comes back, so the undefined length returns as 4294967295 rather than as a
  /// separate marker.
  /// </summary>
  public uint GetValueLength() {
    uint ret = gdcmPINVOKE.VL_GetValueLength(swigCPtr);
    return ret;
  }

}

}
