/*
 * Opaque holder for a native pointer: built from an IntPtr, read back only through getCPtr.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_ENQueryType {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_ENQueryType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_ENQueryType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns the stored handle, or a zero handle for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_ENQueryType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
