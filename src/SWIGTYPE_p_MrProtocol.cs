/*
 * Holds an opaque native pointer in a HandleRef and returns it through getCPtr for native calls.
 */
namespace gdcm {

using global::System;
using global::System.Runtime.InteropServices;

public class SWIGTYPE_p_MrProtocol {
  private HandleRef swigCPtr;
  internal SWIGTYPE_p_MrProtocol(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MrProtocol() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_MrProtocol obj) {
    // A null wrapper yields a zero pointer instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
