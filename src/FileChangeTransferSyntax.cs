/*
 * Holds a native transfer-syntax changer pointer and frees it on Dispose when owned. Public code
 * gets one only through New, which returns the smart-pointer wrapper that Program drives with
 * SetInputFileName, SetOutputFileName, SetTransferSyntax and Change, in that order.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class FileChangeTransferSyntax : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileChangeTransferSyntax(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileChangeTransferSyntax obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileChangeTransferSyntax() {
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
          gdcmPINVOKE.delete_FileChangeTransferSyntax(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native factory pointer is handed to SmartPtrFCTS with ownership true, and Program disposes
  /// that wrapper with using.
  /// </summary>
  public static SmartPtrFCTS New() {
    SmartPtrFCTS ret = new SmartPtrFCTS(gdcmPINVOKE.FileChangeTransferSyntax_New(), true);
    return ret;
  }

}

}
