/*
 * Wraps a native private tag as a Tag subclass with its own pointer beside the upcast one in the
 * base. The public constructor owns it, and Dispose frees it once.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class PrivateTag : Tag {
  private HandleRef swigCPtr;

  internal PrivateTag(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.PrivateTag_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PrivateTag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_PrivateTag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The owner string is marshaled with the default ANSI rules, which on Unix means UTF-8.
  /// </summary>
  public PrivateTag(ushort group, ushort element, string owner) : this(gdcmPINVOKE.new_PrivateTag(group, element, owner), true) {
  }

}

}
