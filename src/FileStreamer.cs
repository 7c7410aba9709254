/*
 * Holds a native file streamer pointer and frees it on Dispose when owned. New returns it wrapped
 * in an owning SmartPtrFStreamer, and the streamer's calls go through that wrapper.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class FileStreamer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileStreamer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileStreamer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileStreamer() {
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
          gdcmPINVOKE.delete_FileStreamer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The pointer from the argument-free native factory is handed to SmartPtrFStreamer with
  /// ownership true.
  /// </summary>
  public static SmartPtrFStreamer New() {
    SmartPtrFStreamer ret = new SmartPtrFStreamer(gdcmPINVOKE.FileStreamer_New(), true);
    return ret;
  }

}

}
