/*
 * Holds a native data set that managed code fills with Insert and queries by Tag. Each call passes
 * the set's handle and the tag's or element's handle, then rethrows any error stored by the native
 * side. A null DataElement or Tag can therefore surface as an exception after the call returns.
 * Elements read back are borrowed, not owned.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class DataSet : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DataSet(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DataSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DataSet() {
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
          gdcmPINVOKE.delete_DataSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public DataSet() : this(gdcmPINVOKE.new_DataSet(), true) {
  }

  public void Insert(DataElement de) {
    gdcmPINVOKE.DataSet_Insert(swigCPtr, DataElement.getCPtr(de));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool FindDataElement(Tag t) {
    bool ret = gdcmPINVOKE.DataSet_FindDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The pending check comes before the wrap, so no wrapper is built for a failed lookup.
  /// </summary>
  public DataElement GetDataElement(Tag t) {
    IntPtr cPtr = gdcmPINVOKE.DataSet_GetDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer gives null; a found element is wrapped as not owned.
    DataElement ret = (cPtr == IntPtr.Zero) ? null : new DataElement(cPtr, false);
    return ret;
  }

}

}
