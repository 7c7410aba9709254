/*
 * Wraps a native gdcm SequenceOfItems in a managed Value subclass and routes every operation
 * through gdcmPINVOKE, with the native pointer kept in swigCPtr. Construction, getCPtr and Dispose
 * follow the same ownership scheme: the base gets an upcast pointer, and the native object is
 * deleted only when this wrapper owns it, and only once. Items come back as non-owning wrappers,
 * while lengths, iterators and the SmartPtrSQ from New come back as owning ones. The
 * SequenceLengthField and Items properties read and write native fields directly. Calls that can
 * report errors rethrow a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace gdcm {

public class SequenceOfItems : Value {
  /// <summary>
  /// Derived-type native pointer; the HandleRef keeps this wrapper reachable while a P/Invoke call
  /// is using it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class stores the pointer converted to Value, while this class keeps the original for
  /// its own native calls.
  /// </summary>
  internal SequenceOfItems(IntPtr cPtr, bool cMemoryOwn) : base(gdcmPINVOKE.SequenceOfItems_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SequenceOfItems obj) {
    // Null maps to a zero handle, so natives called with a null sequence receive a null pointer.
    return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is reset before the delete and the handle is zeroed afterwards, so a second
        // Dispose skips both steps, yet base.Dispose runs every time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SequenceOfItems(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator Begin() {
    // The iterator wrapper owns the native iterator it receives; End returns an owning wrapper in
    // the same way.
    SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator(gdcmPINVOKE.SequenceOfItems_Begin__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator End() {
    SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator ret = new SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator(gdcmPINVOKE.SequenceOfItems_End__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SequenceOfItems() : this(gdcmPINVOKE.new_SequenceOfItems(), true) {
  }

  public override VL GetLength() {
    VL ret = new VL(gdcmPINVOKE.SequenceOfItems_GetLength(swigCPtr), true);
    return ret;
  }

  public override void SetLength(VL length) {
    gdcmPINVOKE.SequenceOfItems_SetLength(swigCPtr, VL.getCPtr(length));
    // Native errors are stored as pending and rethrown here once the native call returns.
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLengthToUndefined() {
    // Unlike SetLength, this call takes no VL and is followed by no pending-exception check;
    // IsUndefinedLength reports the resulting state.
    gdcmPINVOKE.SequenceOfItems_SetLengthToUndefined(swigCPtr);
  }

  public bool IsUndefinedLength() {
    bool ret = gdcmPINVOKE.SequenceOfItems_IsUndefinedLength(swigCPtr);
    return ret;
  }

  public override void Clear() {
    gdcmPINVOKE.SequenceOfItems_Clear(swigCPtr);
  }

  public void AddItem(Item item) {
    gdcmPINVOKE.SequenceOfItems_AddItem(swigCPtr, Item.getCPtr(item));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public Item AddNewUndefinedLengthItem() {
    // The Item wrapper is created without ownership, so disposing it does not delete the native
    // item.
    Item ret = new Item(gdcmPINVOKE.SequenceOfItems_AddNewUndefinedLengthItem(swigCPtr), false);
    return ret;
  }

  public bool RemoveItemByIndex(uint index) {
    // Failure comes back only as the bool result; no pending exception is checked afterwards.
    bool ret = gdcmPINVOKE.SequenceOfItems_RemoveItemByIndex(swigCPtr, index);
    return ret;
  }

  public bool IsEmpty() {
    bool ret = gdcmPINVOKE.SequenceOfItems_IsEmpty(swigCPtr);
    return ret;
  }

  public uint GetNumberOfItems() {
    uint ret = gdcmPINVOKE.SequenceOfItems_GetNumberOfItems(swigCPtr);
    return ret;
  }

  public void SetNumberOfItems(uint n) {
    // n goes to the native side unchanged; GetNumberOfItems reads the count back.
    gdcmPINVOKE.SequenceOfItems_SetNumberOfItems(swigCPtr, n);
  }

  public Item GetItem(uint position) {
    IntPtr cPtr = gdcmPINVOKE.SequenceOfItems_GetItem__SWIG_0(swigCPtr, position);
    // The returned Item wrapper does not own the item and will not free it; null out of range.
    Item ret = (cPtr == IntPtr.Zero) ? null : new Item(cPtr, false);
    return ret;
  }

  public override void Print(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.SequenceOfItems_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SmartPtrSQ New() {
    // New gives the native object to a SmartPtrSQ that is marked as owning it, unlike the public
    // constructor.
    SmartPtrSQ ret = new SmartPtrSQ(gdcmPINVOKE.SequenceOfItems_New(), true);
    return ret;
  }

  public bool FindDataElement(Tag t) {
    bool ret = gdcmPINVOKE.SequenceOfItems_FindDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VL SequenceLengthField {
    set {
      // Writes the native field directly through its setter, with no pending-exception check.
      gdcmPINVOKE.SequenceOfItems_SequenceLengthField_set(swigCPtr, VL.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gdcmPINVOKE.SequenceOfItems_SequenceLengthField_get(swigCPtr);
      // A zero pointer yields null; otherwise the VL wrapper is created without ownership, so
      // disposing it leaves the native field untouched.
      VL ret = (cPtr == IntPtr.Zero) ? null : new VL(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_gdcm__Item_t Items {
    set {
      gdcmPINVOKE.SequenceOfItems_Items_set(swigCPtr, SWIGTYPE_p_std__vectorT_gdcm__Item_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = gdcmPINVOKE.SequenceOfItems_Items_get(swigCPtr);
      // A non-owning wrapper around the native item vector, or null when the native getter returns
      // a zero pointer.
      SWIGTYPE_p_std__vectorT_gdcm__Item_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_gdcm__Item_t(cPtr, false);
      return ret;
    } 
  }

  public string toString() {
    string ret = gdcmPINVOKE.SequenceOfItems_toString(swigCPtr);
    return ret;
  }
}

}
