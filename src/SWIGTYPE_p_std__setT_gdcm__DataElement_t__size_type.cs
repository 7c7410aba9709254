/*
 * Holds an opaque native pointer in a HandleRef so managed code can pass it back to native calls.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__setT_gdcm__DataElement_t__size_type {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_gdcm__DataElement_t__size_type(IntPtr cPtr, bool futureUse) {
    // HandleRef keeps this wrapper alive while a native call uses the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__setT_gdcm__DataElement_t__size_type() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__setT_gdcm__DataElement_t__size_type obj) {
    // A null wrapper yields a zero pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
