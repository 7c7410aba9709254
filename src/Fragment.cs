/*
 * Wraps a native fragment as a DataElement subclass with its own pointer. The public constructor
 * owns the new native fragment, and Dispose frees it once.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Fragment : DataElement {
  private HandleRef swigCPtr;

  internal Fragment(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.Fragment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Fragment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The delete goes through the fragment entry point and clears swigCMemOwn first, so the
  /// DataElement base only zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_Fragment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Fragment() : this(gdcmPINVOKE.new_Fragment(), true) {
  }

}

}
