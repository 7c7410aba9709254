/*
 * Pairs an opaque native pointer with its wrapper in a HandleRef, which getCPtr returns for native
 * calls.
 */
namespace gdcm {

using global::System;
using global::System.Runtime.InteropServices;

public class SWIGTYPE_p_std__streamoff {
  private HandleRef swigCPtr;
  internal SWIGTYPE_p_std__streamoff(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__streamoff() {
    // The zero pointer gets no owning wrapper.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__streamoff obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
