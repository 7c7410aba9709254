/*
 * Stores a native pointer as a HandleRef for passing back into interop calls, with no other
 * behavior.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_DataElement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_DataElement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_DataElement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_DataElement obj) {
    // A null argument maps to a handle holding IntPtr.Zero.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
