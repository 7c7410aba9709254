/*
 * Wraps raw native addresses in small, separate managed types so they can be carried through C#
 * code and passed back into interop calls, with the compiler checking which kind is which. Every
 * class here has the same three members. An internal constructor stores an IntPtr in a HandleRef
 * whose wrapper is the instance itself, a protected constructor stores a zero address with no
 * wrapper, and the internal static getCPtr hands the stored HandleRef back out. Code in this
 * assembly builds an instance from an address it received and later calls getCPtr to pass that
 * address on. None of the classes reads, frees or changes what the address points to.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Carries one native address as an opaque value: C# code can hold it and pass it on, but nothing
/// here touches the memory behind it. No finalizer or Dispose is defined, so dropping an instance
/// releases nothing on the native side.
/// </summary>
public class SWIGTYPE_p_float {
  /// <summary>
  /// Assigned only in the constructors, so each instance keeps one address for its whole life. The
  /// wrapper part of the HandleRef keeps the instance reachable while a call that takes this handle
  /// runs.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Only code in this assembly can wrap an arbitrary IntPtr. Passing this as the HandleRef wrapper
  /// stops the garbage collector from collecting the instance while a platform invoke call that
  /// received the HandleRef is still running. Any IntPtr value is stored as given, zero included.
  /// </summary>
  internal SWIGTYPE_p_float(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets a derived class exist without an address: the handle is zero and the wrapper null, so
  /// getCPtr on such an instance returns the same value as getCPtr(null).
  /// </summary>
  protected SWIGTYPE_p_float() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// For example, getCPtr(null) gives a HandleRef whose Handle is IntPtr.Zero and whose Wrapper is
  /// null. An instance built from address A returns its stored HandleRef, with Handle A and itself
  /// as Wrapper. Because the method is static and accepts null, callers can pass an optional
  /// argument straight through without their own null check.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_float obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same layout as SWIGTYPE_p_float, but as its own class a parameter of this type accepts no handle
/// of another class here, and the compiler enforces that.
/// </summary>
public class SWIGTYPE_p_f_r_q_const__gdcm__DataSet_r_q_const__gdcm__DataSet__bool {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_f_r_q_const__gdcm__DataSet_r_q_const__gdcm__DataSet__bool(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_r_q_const__gdcm__DataSet_r_q_const__gdcm__DataSet__bool() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_r_q_const__gdcm__DataSet_r_q_const__gdcm__DataSet__bool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// One more address holder. The null-to-zero mapping in getCPtr means a missing argument of this
/// type reaches native code as a zero pointer instead of raising NullReferenceException in C#.
/// </summary>
public class SWIGTYPE_p_gdcm__AttributeT_0x28_0x30_TagToTypeT_0x28_0x30_t__VRType_TagToTypeT_0x28_0x30_t__VMType_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_gdcm__AttributeT_0x28_0x30_TagToTypeT_0x28_0x30_t__VRType_TagToTypeT_0x28_0x30_t__VMType_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_gdcm__AttributeT_0x28_0x30_TagToTypeT_0x28_0x30_t__VRType_TagToTypeT_0x28_0x30_t__VMType_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_gdcm__AttributeT_0x28_0x30_TagToTypeT_0x28_0x30_t__VRType_TagToTypeT_0x28_0x30_t__VMType_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Differs from the class above only in its name, yet the two are not interchangeable: neither
/// derives from the other, so no implicit conversion exists between them.
/// </summary>
public class SWIGTYPE_p_gdcm__AttributeT_0x28_0x34_TagToTypeT_0x28_0x34_t__VRType_TagToTypeT_0x28_0x34_t__VMType_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_gdcm__AttributeT_0x28_0x34_TagToTypeT_0x28_0x34_t__VRType_TagToTypeT_0x28_0x34_t__VMType_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_gdcm__AttributeT_0x28_0x34_TagToTypeT_0x28_0x34_t__VRType_TagToTypeT_0x28_0x34_t__VMType_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_gdcm__AttributeT_0x28_0x34_TagToTypeT_0x28_0x34_t__VRType_TagToTypeT_0x28_0x34_t__VMType_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Keeps an address only; any count or lifetime held by the native object is left untouched, since
/// no member here calls into native code.
/// </summary>
public class SWIGTYPE_p_gdcm__SmartPointerT_gdcm__LookupTable_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_gdcm__SmartPointerT_gdcm__LookupTable_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_gdcm__SmartPointerT_gdcm__LookupTable_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_gdcm__SmartPointerT_gdcm__LookupTable_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Equality is by reference: two instances made from the same address are different objects, and
/// neither Equals nor GetHashCode is overridden to compare addresses.
/// </summary>
public class SWIGTYPE_p_gdcm__SmartPointerT_gdcm__ServiceClassUser_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_gdcm__SmartPointerT_gdcm__ServiceClassUser_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_gdcm__SmartPointerT_gdcm__ServiceClassUser_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_gdcm__SmartPointerT_gdcm__ServiceClassUser_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// The class is public but neither constructor is public, so code outside the assembly gets an
/// instance only from members that return one, or by deriving a subclass.
/// </summary>
public class SWIGTYPE_p_IODEntry {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IODEntry(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IODEntry() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IODEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Stores whatever address it is given; whether that address is still valid when getCPtr later
/// hands it out depends entirely on the native side.
/// </summary>
public class SWIGTYPE_p_IODs {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_IODs(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_IODs() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_IODs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Holds a native address without copying any data behind it, so reading or writing through it
/// needs native code; C# sees only the IntPtr.
/// </summary>
public class SWIGTYPE_p_long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same pattern; a second instance wrapping the same address adds no ownership and frees nothing
/// when it becomes unreachable.
/// </summary>
public class SWIGTYPE_p_long_long {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_long_long(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_long_long() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_long_long obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_p_char {
  private HandleRef swigCPtr;

  /// <summary>
  /// The IntPtr is not checked, so IntPtr.Zero produces an instance whose handle matches one from
  /// the protected constructor, differing only in its wrapper.
  /// </summary>
  internal SWIGTYPE_p_p_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Another opaque holder. getCPtr returns the HandleRef struct by value, so a caller's copy cannot
/// change the address stored here.
/// </summary>
public class SWIGTYPE_p_short {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_short(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_short() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_short obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_size_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_size_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_size_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// The ternary is the only branch in each class: null maps to a fresh zero HandleRef, and any
  /// other reference returns its stored one unchanged.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_size_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Only the address crosses into C#; the class defines no read or write members, so any operation
/// on the native object goes through other members that accept getCPtr's result.
/// </summary>
public class SWIGTYPE_p_std__istream {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__istream(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__istream() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__istream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Despite the long name, the body is the same three members; the name alone separates this type
/// from its neighbours.
/// </summary>
public class SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// A holder distinct from the class above, so an instance of one cannot be passed where the other
/// is expected.
/// </summary>
public class SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same shape; comparing two instances tells nothing about their addresses, since only getCPtr
/// exposes the stored HandleRef, and only inside this assembly.
/// </summary>
public class SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t__const_iterator {
  private HandleRef swigCPtr;

  /// <summary>
  /// Stores the address exactly once; there is no setter, so a different address needs a new
  /// instance.
  /// </summary>
  internal SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t__const_iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t__const_iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__StrictScanner__ltstr_t__const_iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Address holder with the standard three members; an instance made by a subclass through the
/// protected constructor carries a zero address.
/// </summary>
public class SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
public class SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t__value_type {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t__value_type(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t__value_type() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Internal, so the raw HandleRef stays within this assembly; outside code can hold the object
  /// but has no member to read its address.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t__value_type obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same pattern again; setting the wrapper to this ties the instance's lifetime to calls that use
/// its HandleRef, not to how long the native object lives.
/// </summary>
public class SWIGTYPE_p_std__mapT_gdcm__Tag_gdcm__DictEntry_std__lessT_gdcm__Tag_t_t__const_iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_gdcm__Tag_gdcm__DictEntry_std__lessT_gdcm__Tag_t_t__const_iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_gdcm__Tag_gdcm__DictEntry_std__lessT_gdcm__Tag_t_t__const_iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_gdcm__Tag_gdcm__DictEntry_std__lessT_gdcm__Tag_t_t__const_iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Another separate holder; code in this assembly turns a received IntPtr into this type through
/// the internal constructor and unwraps it with getCPtr.
/// </summary>
public class SWIGTYPE_p_std__mapT_std__string_gdcm__IOD_std__lessT_std__string_t_t__const_iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_std__string_gdcm__IOD_std__lessT_std__string_t_t__const_iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__mapT_std__string_gdcm__IOD_std__lessT_std__string_t_t__const_iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__mapT_std__string_gdcm__IOD_std__lessT_std__string_t_t__const_iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same three members; with nothing exposing the address publicly, instances are useful outside the
/// assembly only as values handed back to this library.
/// </summary>
public class SWIGTYPE_p_std__ostream {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__ostream(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__ostream() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__ostream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Holds one address; each class's getCPtr accepts only its own type, so the caller picks the
/// method by the class it names.
/// </summary>
public class SWIGTYPE_p_std__setT_gdcm__CSAHeaderDictEntry_t__const_iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_gdcm__CSAHeaderDictEntry_t__const_iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__setT_gdcm__CSAHeaderDictEntry_t__const_iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__setT_gdcm__CSAHeaderDictEntry_t__const_iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same shape; a null reference of this type and an instance from the protected constructor both
/// produce a zero handle, so native code cannot tell them apart.
/// </summary>
public class SWIGTYPE_p_std__setT_gdcm__DataElement_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_gdcm__DataElement_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__setT_gdcm__DataElement_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__setT_gdcm__DataElement_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Distinct from the class just above even though the names share a prefix; neither type converts
/// to the other.
/// </summary>
public class SWIGTYPE_p_std__setT_gdcm__DataElement_t__const_iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_gdcm__DataElement_t__const_iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__setT_gdcm__DataElement_t__const_iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__setT_gdcm__DataElement_t__const_iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Plain address holder with no public member beyond what object provides, so outside this assembly
/// it serves only as an opaque token.
/// </summary>
public class SWIGTYPE_p_std__setT_gdcm__PrivateTag_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_gdcm__PrivateTag_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__setT_gdcm__PrivateTag_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__setT_gdcm__PrivateTag_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Keeps only the address; nothing here copies or converts the data it points to into managed
/// values.
/// </summary>
public class SWIGTYPE_p_std__string {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__string(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__string() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__string obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Same three members; an instance made by the internal constructor with IntPtr.Zero still holds
/// itself as wrapper, unlike one from the protected constructor.
/// </summary>
public class SWIGTYPE_p_std__vectorT_char_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_char_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_char_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_char_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Separate holder; two instances built from the same IntPtr both return that address from getCPtr,
/// each with itself as wrapper.
/// </summary>
public class SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_gdcm__Fragment_t__iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Standard address holder; construction never fails, since neither constructor checks its input.
/// </summary>
public class SWIGTYPE_p_std__vectorT_gdcm__Item_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_gdcm__Item_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_gdcm__Item_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_gdcm__Item_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
/// <summary>
/// Last holder in the namespace, the same shape as the first; its distinct name is what keeps its
/// handles apart from the rest.
/// </summary>
public class SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_gdcm__Item_t__iterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
