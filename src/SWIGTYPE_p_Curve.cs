/*
 * Carries a native pointer between interop calls as an opaque HandleRef.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Curve {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Curve(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Curve() {
    // Subclasses start with a zero pointer and no wrapper object.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Curve obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
