/*
 * Holds a native pointer as an opaque HandleRef; the internal constructor fills it and getCPtr
 * hands it back to interop calls.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_a_gdcm__PersonName__MaxLength_1__char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_a_gdcm__PersonName__MaxLength_1__char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_a_gdcm__PersonName__MaxLength_1__char() {
    // No wrapper object and a zero address mean this instance points at nothing.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_a_gdcm__PersonName__MaxLength_1__char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
