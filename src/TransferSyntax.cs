/*
 * Wraps a native transfer syntax chosen by enum. The constructor sends the member's position as an
 * int, and GetTSType casts the native int back. Program parses a member name from the command
 * line, builds one here and passes it to SetTransferSyntax.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class TransferSyntax : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TransferSyntax(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransferSyntax obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransferSyntax() {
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
          gdcmPINVOKE.delete_TransferSyntax(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Reordering or inserting TSType members changes the int that is sent, and with it the syntax
  /// requested; JPEG2000 is sent as 9.
  /// </summary>
  public TransferSyntax(TransferSyntax.TSType type) : this(gdcmPINVOKE.new_TransferSyntax((int)type), true) {
  }

  public TransferSyntax.TSType GetTSType() {
    // The cast does no range check, so a native value of 12 gives an unnamed TSType whose ToString
    // is "12".
    TransferSyntax.TSType ret = (TransferSyntax.TSType)gdcmPINVOKE.TransferSyntax_GetTSType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0 to 9 in declared order, and both directions of the
  /// conversion rely on that order.
  /// </summary>
  public enum TSType {
    ImplicitVRLittleEndian,
    ExplicitVRLittleEndian,
    JPEGBaselineProcess1,
    JPEGExtendedProcess2_4,
    JPEGLosslessProcess14,
    JPEGLosslessProcess14_1,
    JPEGLSLossless,
    JPEGLSNearLossless,
    JPEG2000Lossless,
    JPEG2000
  }

}

}
