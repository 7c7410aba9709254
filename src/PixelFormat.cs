/*
 * Wraps a native pixel format built from five 16-bit values. The public constructor owns it and
 * Dispose frees it once. ImageCodec.SetPixelFormat takes it by handle.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class PixelFormat : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PixelFormat(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PixelFormat obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PixelFormat() {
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
          gdcmPINVOKE.delete_PixelFormat(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The values go across unchanged and in this order; for example, 1, 16, 12, 11, 0 gives samples
  /// per pixel 1, bits allocated 16, bits stored 12, high bit 11 and representation 0.
  /// </summary>
  public PixelFormat(ushort samplesperpixel, ushort bitsallocated, ushort bitsstored, ushort highbit, ushort pixelrepresentation) : this(gdcmPINVOKE.new_PixelFormat(samplesperpixel, bitsallocated, bitsstored, highbit, pixelrepresentation), true) {
  }

}

}
