/*
 * Keeps a native address as an opaque handle that its own code never dereferences.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_BasicOffsetTable {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_BasicOffsetTable(IntPtr cPtr, bool futureUse) {
    // Passing this as the wrapper keeps the object alive while a call uses the handle.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_BasicOffsetTable() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_BasicOffsetTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
