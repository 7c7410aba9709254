/*
 * Wraps a native set of string values that can only be counted and probed. Instances come from the
 * internal constructor, and ownership decides whether Dispose frees the native set.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class ValuesType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ValuesType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ValuesType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ValuesType() {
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
          gdcmPINVOKE.delete_ValuesType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Count is fetched natively on each read.
  /// </summary>
  public int Count {
    get {
      int ret = gdcmPINVOKE.ValuesType_size(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The string is marshaled with the default ANSI rules, UTF-8 on Unix, before the native lookup,
  /// and the native bool is returned as is.
  /// </summary>
  public bool Contains(string x) {
    bool ret = gdcmPINVOKE.ValuesType_Contains(swigCPtr, x);
    return ret;
  }

}

}
