/*
 * Exposes a native JPEG 2000 image codec to managed code. Each member forwards to a native call
 * through swigCPtr, and wrapper arguments are turned into handles with getCPtr. Code, Decode,
 * CanCode, CanDecode and GetHeaderInfo rethrow any exception the native call left pending.
 * Encoding options such as rate, quality, tile size, resolution count and reversibility are held
 * by the native object, not by managed fields. Cast and Clone hand back wrappers that do not own
 * their native objects.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class JPEG2000Codec : ImageCodec {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the natively upcast pointer, and swigCPtr keeps the derived pointer.
  /// cMemoryOwn decides whether Dispose deletes the native codec.
  /// </summary>
  internal JPEG2000Codec(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.JPEG2000Codec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native call gets a null pointer instead of the
  /// managed side throwing.
  /// </summary>
  internal static HandleRef getCPtr(JPEG2000Codec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the native delete means the shared flag already reads false when
  /// base.Dispose runs. Zeroing the handle makes a second Dispose skip this block.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_JPEG2000Codec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This instance owns the codec created here, so disposing it deletes the native object.
  /// </summary>
  public JPEG2000Codec() : this(gdcmPINVOKE.new_JPEG2000Codec(), true) {
  }

  public bool CanDecode(TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEG2000Codec_CanDecode(swigCPtr, TransferSyntax.getCPtr(ts));
    // If the native side recorded an exception, it is thrown here and ret is discarded.
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CanCode(TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEG2000Codec_CanCode(swigCPtr, TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Decode(DataElement is_, DataElement os) {
    bool ret = gdcmPINVOKE.JPEG2000Codec_Decode(swigCPtr, DataElement.getCPtr(is_), DataElement.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Code(DataElement in_, DataElement out_) {
    bool ret = gdcmPINVOKE.JPEG2000Codec_Code(swigCPtr, DataElement.getCPtr(in_), DataElement.getCPtr(out_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetHeaderInfo(SWIGTYPE_p_std__istream is_, TransferSyntax ts) {
    bool ret = gdcmPINVOKE.JPEG2000Codec_GetHeaderInfo(swigCPtr, SWIGTYPE_p_std__istream.getCPtr(is_), TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ImageCodec Clone() {
    IntPtr cPtr = gdcmPINVOKE.JPEG2000Codec_Clone(swigCPtr);
    // The clone's wrapper does not own the native copy, so disposing it leaves that copy alone. A
    // zero pointer gives null.
    ImageCodec ret = (cPtr == IntPtr.Zero) ? null : new ImageCodec(cPtr, false);
    return ret;
  }

  public void SetRate(uint idx, double rate) {
    gdcmPINVOKE.JPEG2000Codec_SetRate(swigCPtr, idx, rate);
  }

  /// <summary>
  /// The indexed and parameterless getters call separate native entry points.
  /// </summary>
  public double GetRate(uint idx) {
    double ret = gdcmPINVOKE.JPEG2000Codec_GetRate__SWIG_0(swigCPtr, idx);
    return ret;
  }

  public double GetRate() {
    double ret = gdcmPINVOKE.JPEG2000Codec_GetRate__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetQuality(uint idx, double q) {
    gdcmPINVOKE.JPEG2000Codec_SetQuality(swigCPtr, idx, q);
  }

  public double GetQuality(uint idx) {
    double ret = gdcmPINVOKE.JPEG2000Codec_GetQuality__SWIG_0(swigCPtr, idx);
    return ret;
  }

  public double GetQuality() {
    double ret = gdcmPINVOKE.JPEG2000Codec_GetQuality__SWIG_1(swigCPtr);
    return ret;
  }

  public void SetTileSize(uint tx, uint ty) {
    gdcmPINVOKE.JPEG2000Codec_SetTileSize(swigCPtr, tx, ty);
  }

  public void SetNumberOfResolutions(uint nres) {
    gdcmPINVOKE.JPEG2000Codec_SetNumberOfResolutions(swigCPtr, nres);
  }

  public void SetNumberOfThreadsForDecompression(int nThreads) {
    gdcmPINVOKE.JPEG2000Codec_SetNumberOfThreadsForDecompression(swigCPtr, nThreads);
  }

  public void SetReversible(bool res) {
    gdcmPINVOKE.JPEG2000Codec_SetReversible(swigCPtr, res);
  }

  public static JPEG2000Codec Cast(ImageCodec ic) {
    IntPtr cPtr = gdcmPINVOKE.JPEG2000Codec_Cast(ImageCodec.getCPtr(ic));
    // The returned wrapper never owns the native object, and a zero pointer from the native cast
    // yields null.
    JPEG2000Codec ret = (cPtr == IntPtr.Zero) ? null : new JPEG2000Codec(cPtr, false);
    return ret;
  }

}

}
