/*
 * Holds a native scanner pointer and frees it on Dispose when owned. Public code gets a usable
 * scanner only through New. Program calls AddTag, Scan and then GetValue on the SmartPtrScan it
 * returns.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Scanner : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Scanner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Scanner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Scanner() {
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
          gdcmPINVOKE.delete_Scanner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native factory pointer goes to SmartPtrScan with ownership true, and Program disposes it
  /// with using.
  /// </summary>
  public static SmartPtrScan New() {
    SmartPtrScan ret = new SmartPtrScan(gdcmPINVOKE.Scanner_New(), true);
    return ret;
  }

}

}
