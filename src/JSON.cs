/*
 * Wraps a native JSON converter for data sets. Code writes a DataSet to a native output stream,
 * Decode reads a native input stream into a DataSet, and both rethrow pending native exceptions.
 * The pretty-print flag is held by the native object. The class implements IDisposable with a
 * finalizer fallback, deleting the native object only when it owns it.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class JSON : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether disposal deletes the native object. The public constructor passes
  /// true.
  /// </summary>
  internal JSON(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(JSON obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer covers instances never disposed explicitly. It goes through the same ownership
  /// check.
  /// </summary>
  ~JSON() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer from running the
    // cleanup a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Clearing swigCMemOwn before the delete, and zeroing the handle after it, make repeated calls
    // harmless.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_JSON(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public JSON() : this(gdcmPINVOKE.new_JSON(), true) {
  }

  public bool GetPrettyPrint() {
    bool ret = gdcmPINVOKE.JSON_GetPrettyPrint(swigCPtr);
    return ret;
  }

  public void SetPrettyPrint(bool onoff) {
    gdcmPINVOKE.JSON_SetPrettyPrint(swigCPtr, onoff);
  }

  public void PrettyPrintOn() {
    gdcmPINVOKE.JSON_PrettyPrintOn(swigCPtr);
  }

  public void PrettyPrintOff() {
    gdcmPINVOKE.JSON_PrettyPrintOff(swigCPtr);
  }

  public bool Code(DataSet in_, SWIGTYPE_p_std__ostream os) {
    bool ret = gdcmPINVOKE.JSON_Code(swigCPtr, DataSet.getCPtr(in_), SWIGTYPE_p_std__ostream.getCPtr(os));
    // A pending native exception is thrown here instead of returning ret.
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Decode(SWIGTYPE_p_std__istream is_, DataSet out_) {
    bool ret = gdcmPINVOKE.JSON_Decode(swigCPtr, SWIGTYPE_p_std__istream.getCPtr(is_), DataSet.getCPtr(out_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
