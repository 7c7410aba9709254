/*
 * Wraps a native tag made from a group and an element number. The public constructor owns it, and
 * Dispose frees it once. Data sets, items, elements and the scanner take it by handle.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Tag : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Tag(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Tag obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Tag() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_Tag(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Program builds its scan key this way and passes the same Tag to both AddTag and GetValue.
  /// </summary>
  public Tag(ushort group, ushort element) : this(gdcmPINVOKE.new_Tag(group, element), true) {
  }

}

}
