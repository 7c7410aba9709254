/*
 * Exposes a native baseline JPEG image codec to managed code. Each member forwards through
 * swigCPtr, and calls that take wrapper arguments rethrow any exception left pending by native
 * code. Quality, lossless mode, pixel format and offset-table computation are set on the native
 * object. EncodeBuffer is a virtual entry that sends a raw buffer to a native stream. Clone and
 * Cast return wrappers that do not own what they point at.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class JPEGCodec : ImageCodec {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the natively upcast pointer, and swigCPtr keeps the JPEGCodec pointer used by
  /// the calls below.
  /// </summary>
  internal JPEGCodec(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.JPEGCodec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument becomes a zero handle, so the native side receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(JPEGCodec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native codec is deleted only when owned. swigCMemOwn is cleared first, and the zeroed
  /// handle makes repeat calls skip deletion.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_JPEGCodec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public JPEGCodec() : this(gdcmPINVOKE.new_JPEGCodec(), true) {
  }

  public bool CanDecode(TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEGCodec_CanDecode(swigCPtr, TransferSyntax.getCPtr(ts));
    // A pending native exception is rethrown here, so the boolean result is not seen by the
    // caller.
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanCode(TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEGCodec_CanCode(swigCPtr, TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Decode(DataElement is_, DataElement os) {
    bool ret = gdcmPINVOKE.JPEGCodec_Decode(swigCPtr, DataElement.getCPtr(is_), DataElement.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This override forwards the pixel format handle and then checks for a pending native exception,
  /// as the coding calls do.
  /// </summary>
  public override void SetPixelFormat(PixelFormat pf) {
    gdcmPINVOKE.JPEGCodec_SetPixelFormat(swigCPtr, PixelFormat.getCPtr(pf));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ComputeOffsetTable(bool b) {
    gdcmPINVOKE.JPEGCodec_ComputeOffsetTable(swigCPtr, b);
  }

  public bool Code(DataElement in_, DataElement out_) {
    bool ret = gdcmPINVOKE.JPEGCodec_Code(swigCPtr, DataElement.getCPtr(in_), DataElement.getCPtr(out_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetHeaderInfo(SWIGTYPE_p_std__istream is_, TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEGCodec_GetHeaderInfo(swigCPtr, SWIGTYPE_p_std__istream.getCPtr(is_), TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ImageCodec Clone() {
    IntPtr cPtr = gdcmPINVOKE.JPEGCodec_Clone(swigCPtr);
    // The copy is wrapped with cMemoryOwn false, so disposing it does not delete it. A zero
    // pointer gives null.
    ImageCodec ret = (cPtr == IntPtr.Zero) ? null : new ImageCodec(cPtr, false);
    return ret;
  }

  public void SetQuality(double q) {
    gdcmPINVOKE.JPEGCodec_SetQuality(swigCPtr, q);
  }

  public double GetQuality() {
    double ret = gdcmPINVOKE.JPEGCodec_GetQuality(swigCPtr);
    return ret;
  }

  public void SetLossless(bool l) {
    gdcmPINVOKE.JPEGCodec_SetLossless(swigCPtr, l);
  }

  public bool GetLossless() {
    bool ret = gdcmPINVOKE.JPEGCodec_GetLossless(swigCPtr);
    return ret;
  }

  /// <summary>
  /// inbuffer, inlen and the stream handle are passed to the native call as given, and no managed
  /// check ties inlen to the string length.
  /// </summary>
  public virtual bool EncodeBuffer(SWIGTYPE_p_std__ostream out_, string inbuffer, uint inlen) {
    bool ret = gdcmPINVOKE.JPEGCodec_EncodeBuffer(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(out_), inbuffer, inlen);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static JPEGCodec Cast(ImageCodec ic) {
    IntPtr cPtr = gdcmPINVOKE.JPEGCodec_Cast(ImageCodec.getCPtr(ic));
    // The wrapper made here never owns its native object, and null is returned for a zero pointer.
    JPEGCodec ret = (cPtr == IntPtr.Zero) ? null : new JPEGCodec(cPtr, false);
    return ret;
  }

}

}
