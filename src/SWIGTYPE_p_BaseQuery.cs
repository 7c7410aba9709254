/*
 * Wraps a raw native pointer in a HandleRef so it can be handed back to interop calls unchanged.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_BaseQuery {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_BaseQuery(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_BaseQuery() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_BaseQuery obj) {
    // A null wrapper becomes a zero pointer handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
