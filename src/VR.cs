/*
 * Wraps a native value representation chosen by enum. The constructor sends the member's position
 * as an int, owns the result and frees it once on Dispose. DataElement.SetVR takes it by handle.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class VR : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VR(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VR() {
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
          gdcmPINVOKE.delete_VR(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Only the member's position crosses, so OB is sent as 12 and SQ as 21.
  /// </summary>
  public VR(VR.VRType vr) : this(gdcmPINVOKE.new_VR((int)vr), true) {
  }

  /// <summary>
  /// There are thirty-four members in alphabetical order, valued 0 to 33; inserting one in the
  /// middle shifts every later value.
  /// </summary>
  public enum VRType {
    AE, AS, AT, CS, DA, DS, DT, FD, FL, IS, LO, LT, OB, OD, OF, OL, OV, OW, PN, SH, SL, SQ, SS, ST, SV, TM, UC, UI, UL, UN, UR, US, UT, UV
  }

}

}
