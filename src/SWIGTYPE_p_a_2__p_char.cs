/*
 * Wraps a native address in a HandleRef so interop code can pass it around without touching its
 * contents.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_a_2__p_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_a_2__p_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_a_2__p_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Lets callers pass null where a native pointer is expected.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_a_2__p_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
