/*
 * Exposes a native JPEG-LS image codec to managed code. Every member forwards through swigCPtr,
 * and calls taking wrapper arguments rethrow exceptions left pending by native code. Besides
 * whole-element Decode and Code, a second Decode overload takes an output string, a buffer length
 * and min/max bounds on three axes. Buffer length, lossless mode and lossy error are set on the
 * native object. Clone and Cast return non-owning wrappers.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class JPEGLSCodec : ImageCodec {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the natively upcast pointer, while swigCPtr retains the JPEGLSCodec
  /// one.
  /// </summary>
  internal JPEGLSCodec(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.JPEGLSCodec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper turns into a zero handle rather than a managed exception.
  /// </summary>
  internal static HandleRef getCPtr(JPEGLSCodec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete so it happens once, and the handle is zeroed
  /// whether or not it was owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_JPEGLSCodec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public JPEGLSCodec() : this(gdcmPINVOKE.new_JPEGLSCodec(), true) {
  }

  public bool CanDecode(TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEGLSCodec_CanDecode(swigCPtr, TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanCode(TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEGLSCodec_CanCode(swigCPtr, TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBufferLength() {
    uint ret = gdcmPINVOKE.JPEGLSCodec_GetBufferLength(swigCPtr);
    return ret;
  }

  public void SetBufferLength(uint l) {
    gdcmPINVOKE.JPEGLSCodec_SetBufferLength(swigCPtr, l);
  }

  public bool Decode(DataElement is_, DataElement os) {
    // The two Decode overloads reach separate native entry points distinguished by suffix.
    bool ret = gdcmPINVOKE.JPEGLSCodec_Decode__SWIG_0(swigCPtr, DataElement.getCPtr(is_), DataElement.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The six bounds are passed unchanged as pairs: inXMin and inXMax, inYMin and inYMax, inZMin and
  /// inZMax. No managed check orders them or compares them with inBufferLength.
  /// </summary>
  public bool Decode(DataElement in_, string outBuffer, uint inBufferLength, uint inXMin, uint inXMax, uint inYMin, uint inYMax, uint inZMin, uint inZMax) {
    bool ret = gdcmPINVOKE.JPEGLSCodec_Decode__SWIG_1(swigCPtr, DataElement.getCPtr(in_), outBuffer, inBufferLength, inXMin, inXMax, inYMin, inYMax, inZMin, inZMax);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Code(DataElement in_, DataElement out_) {
    bool ret = gdcmPINVOKE.JPEGLSCodec_Code(swigCPtr, DataElement.getCPtr(in_), DataElement.getCPtr(out_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetHeaderInfo(SWIGTYPE_p_std__istream is_, TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEGLSCodec_GetHeaderInfo(swigCPtr, SWIGTYPE_p_std__istream.getCPtr(is_), TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ImageCodec Clone() {
    IntPtr cPtr = gdcmPINVOKE.JPEGLSCodec_Clone(swigCPtr);
    // The clone wrapper does not own the native copy, so disposing it leaves that copy. A zero
    // pointer gives null.
    ImageCodec ret = (cPtr == IntPtr.Zero) ? null : new ImageCodec(cPtr, false);
    return ret;
  }

  public void SetLossless(bool l) {
    gdcmPINVOKE.JPEGLSCodec_SetLossless(swigCPtr, l);
  }

  public bool GetLossless() {
    bool ret = gdcmPINVOKE.JPEGLSCodec_GetLossless(swigCPtr);
    return ret;
  }

  public void SetLossyError(int error) {
    gdcmPINVOKE.JPEGLSCodec_SetLossyError(swigCPtr, error);
  }

  public static JPEGLSCodec Cast(ImageCodec ic) {
    IntPtr cPtr = gdcmPINVOKE.JPEGLSCodec_Cast(ImageCodec.getCPtr(ic));
    // Returns null when the native cast gives a zero pointer. Otherwise it returns a non-owning
    // wrapper.
    JPEGLSCodec ret = (cPtr == IntPtr.Zero) ? null : new JPEGLSCodec(cPtr, false);
    return ret;
  }

}

}
