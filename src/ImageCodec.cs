/*
 * Wraps a native image codec. It is set up with a PixelFormat and dimensions, reads header
 * information from a native input stream against a TransferSyntax, and can clone itself. The
 * pixel-format setter and the header query rethrow errors left pending by native code.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class ImageCodec : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ImageCodec(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ImageCodec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ImageCodec() {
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
          gdcmPINVOKE.delete_ImageCodec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The PixelFormat handle is used for the call; a null one crosses as zero and is reported
  /// through the pending slot.
  /// </summary>
  public virtual void SetPixelFormat(PixelFormat pf) {
    gdcmPINVOKE.ImageCodec_SetPixelFormat(swigCPtr, PixelFormat.getCPtr(pf));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Columns, rows and, when given, the number of frames.
  /// </summary>
  public void SetDimensions(uint[] dims) {
    // The array length goes along as the count, so {512, 512} sends 2 and {512, 512, 10} sends 3.
    // A null array throws NullReferenceException here, before any native call.
    gdcmPINVOKE.ImageCodec_SetDimensions(swigCPtr, dims, (uint)dims.Length);
  }

  /// <summary>
  /// The stream handle comes from gdcm.NewInputStream, which works on a native copy of the bytes;
  /// pending errors are rethrown before the result is returned.
  /// </summary>
  public virtual bool GetHeaderInfo(SWIGTYPE_p_std__istream is_, TransferSyntax ts) {
    bool ret = gdcmPINVOKE.ImageCodec_GetHeaderInfo(swigCPtr, SWIGTYPE_p_std__istream.getCPtr(is_), TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ImageCodec Clone() {
    IntPtr cPtr = gdcmPINVOKE.ImageCodec_Clone(swigCPtr);
    // Like the other getters here, a zero pointer gives null and a nonzero one is wrapped as not
    // owned.
    ImageCodec ret = (cPtr == IntPtr.Zero) ? null : new ImageCodec(cPtr, false);
    return ret;
  }

}

}
