/*
 * Wraps a native smart pointer to a sequence of items as a disposable .NET object, and each member
 * passes swigCPtr to a gdcmPINVOKE entry point. Constructors get a new native pointer and mark it
 * owned, so Dispose or the finalizer deletes it once and then zeroes the handle. Calls made after
 * that pass a zero handle. Calls that can fail natively check the pending-exception slot right
 * after the call and rethrow it in .NET. Returned items, lengths and vectors come back as new
 * wrappers, some flagged as owning and some not, as noted per member.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class SmartPtrSQ : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a native
  /// call that receives it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete, so a
  /// later Dispose cannot delete again.
  /// </summary>
  protected bool swigCMemOwn;

  internal SmartPtrSQ(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null wrapper becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SmartPtrSQ obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SmartPtrSQ() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose and the finalizer both end here, and disposing is not read. The lock serialises
  /// concurrent disposal, and a non-owning wrapper only forgets its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SmartPtrSQ(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SmartPtrSQ() : this(gdcmPINVOKE.new_SmartPtrSQ__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a further native smart pointer from p's handle; a null p is sent as a zero handle, and
  /// a native error is rethrown once the call returns.
  /// </summary>
  public SmartPtrSQ(SmartPtrSQ p) : this(gdcmPINVOKE.new_SmartPtrSQ__SWIG_1(SmartPtrSQ.getCPtr(p)), true) {
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public SmartPtrSQ(SequenceOfItems p) : this(gdcmPINVOKE.new_SmartPtrSQ__SWIG_2(SequenceOfItems.getCPtr(p)), true) {
  }

  /// <summary>
  /// A zero native pointer becomes null, not a wrapper around zero; GetPointer below does the same.
  /// </summary>
  public SequenceOfItems __deref__() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrSQ___deref__(swigCPtr);
    SequenceOfItems ret = (cPtr == IntPtr.Zero) ? null : new SequenceOfItems(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike __deref__, the result is wrapped without a zero check.
  /// </summary>
  public SequenceOfItems __ref__() {
    SequenceOfItems ret = new SequenceOfItems(gdcmPINVOKE.SmartPtrSQ___ref__(swigCPtr), false);
    return ret;
  }

  public SequenceOfItems GetPointer() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrSQ_GetPointer(swigCPtr);
    SequenceOfItems ret = (cPtr == IntPtr.Zero) ? null : new SequenceOfItems(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The iterator is wrapped with the ownership flag true, so each call yields its own wrapper
  /// object; End does the same.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator Begin() {
    SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator(gdcmPINVOKE.SmartPtrSQ_Begin__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator End() {
    SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator(gdcmPINVOKE.SmartPtrSQ_End__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Wrapped with the ownership flag true, whereas the SequenceLengthField getter wraps its pointer
  /// with the flag false.
  /// </summary>
  public VL GetLength() {
    VL ret = new VL(gdcmPINVOKE.SmartPtrSQ_GetLength(swigCPtr), true);
    return ret;
  }

  public void SetLength(VL length) {
    gdcmPINVOKE.SmartPtrSQ_SetLength(swigCPtr, VL.getCPtr(length));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLengthToUndefined() {
    gdcmPINVOKE.SmartPtrSQ_SetLengthToUndefined(swigCPtr);
  }

  public bool IsUndefinedLength() {
    bool ret = gdcmPINVOKE.SmartPtrSQ_IsUndefinedLength(swigCPtr);
    return ret;
  }

  public void Clear() {
    gdcmPINVOKE.SmartPtrSQ_Clear(swigCPtr);
  }

  public void AddItem(Item item) {
    gdcmPINVOKE.SmartPtrSQ_AddItem(swigCPtr, Item.getCPtr(item));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public Item AddNewUndefinedLengthItem() {
    // The new item is wrapped with the ownership flag false, like GetItem.
    Item ret = new Item(gdcmPINVOKE.SmartPtrSQ_AddNewUndefinedLengthItem(swigCPtr), false);
    return ret;
  }

  public bool RemoveItemByIndex(uint index) {
    bool ret = gdcmPINVOKE.SmartPtrSQ_RemoveItemByIndex(swigCPtr, index);
    return ret;
  }

  public bool IsEmpty() {
    bool ret = gdcmPINVOKE.SmartPtrSQ_IsEmpty(swigCPtr);
    return ret;
  }

  public uint GetNumberOfItems() {
    uint ret = gdcmPINVOKE.SmartPtrSQ_GetNumberOfItems(swigCPtr);
    return ret;
  }

  public void SetNumberOfItems(uint n) {
    gdcmPINVOKE.SmartPtrSQ_SetNumberOfItems(swigCPtr, n);
  }

  public Item GetItem(uint position) {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrSQ_GetItem__SWIG_0(swigCPtr, position);
    // Non-owning wrapper around the native item at this position, or null out of range. It does not
    // copy the item.
    Item ret = (cPtr == IntPtr.Zero) ? null : new Item(cPtr, false);
    return ret;
  }

  public void Print(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.SmartPtrSQ_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps whatever native New returns for this pointer as a new owning SmartPtrSQ.
  /// </summary>
  public SmartPtrSQ New() {
    SmartPtrSQ ret = new SmartPtrSQ(gdcmPINVOKE.SmartPtrSQ_New(swigCPtr), true);
    return ret;
  }

  public bool FindDataElement(Tag t) {
    bool ret = gdcmPINVOKE.SmartPtrSQ_FindDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The getter returns null for a zero native pointer and otherwise a wrapper with the ownership
  /// flag false; the setter passes value's handle, or a zero handle for null.
  /// </summary>
  public VL SequenceLengthField {
    set {
      gdcmPINVOKE.SmartPtrSQ_SequenceLengthField_set(swigCPtr, VL.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gdcmPINVOKE.SmartPtrSQ_SequenceLengthField_get(swigCPtr);
      VL ret = (cPtr == IntPtr.Zero) ? null : new VL(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Same null and ownership handling as SequenceLengthField, applied to the native item vector.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_gdcm__Item_t Items {
    set {
      gdcmPINVOKE.SmartPtrSQ_Items_set(swigCPtr, SWIGTYPE_p_std__vectorT_gdcm__Item_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gdcmPINVOKE.SmartPtrSQ_Items_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_gdcm__Item_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_gdcm__Item_t(cPtr, false);
      return ret;
    } 
  }

  public string toString() {
    string ret = gdcmPINVOKE.SmartPtrSQ_toString(swigCPtr);
    return ret;
  }

}

}
