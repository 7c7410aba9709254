/*
 * Wraps a native item that holds data elements. It derives from DataElement and keeps its own
 * pointer beside the upcast one in the base. Insert and lookup both go by handle and rethrow
 * native errors afterwards, and lookups return borrowed elements.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Item : DataElement {
  private HandleRef swigCPtr;

  internal Item(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.Item_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Item obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// delete_Item frees the item, then the DataElement base only zeroes its handle because
  /// swigCMemOwn is already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_Item(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Item() : this(gdcmPINVOKE.new_Item(), true) {
  }

  /// <summary>
  /// A null DataElement crosses as a zero handle and can come back as a pending
  /// ArgumentNullException thrown here.
  /// </summary>
  public void InsertDataElement(DataElement de) {
    gdcmPINVOKE.Item_InsertDataElement(swigCPtr, DataElement.getCPtr(de));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public DataElement GetDataElement(Tag t) {
    IntPtr cPtr = gdcmPINVOKE.Item_GetDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    // The pending check runs first, so a failed lookup throws instead of returning a wrapper; zero
    // otherwise gives null.
    DataElement ret = (cPtr == IntPtr.Zero) ? null : new DataElement(cPtr, false);
    return ret;
  }

}

}
