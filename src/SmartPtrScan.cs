/*
 * Wraps a native smart pointer to a scanner as a disposable .NET object, forwarding each call with
 * swigCPtr to gdcmPINVOKE. Tags are registered through AddTag, AddPrivateTag and AddSkipTag and
 * cleared with ClearTags and ClearSkipTags. Scan takes a FilenamesType, and the lookup methods
 * then query by filename, tag and value. Ownership follows the sequence pointer's scheme:
 * constructors own the native object, Dispose or the finalizer deletes it once, and each result is
 * wrapped as owning or not per call. Observer methods also keep a .NET dictionary, so registered
 * Command objects stay referenced while the native side holds them.
 */
namespace gdcm {
using System;
using System.Runtime.InteropServices;

public class SmartPtrScan : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native scanner; it is cleared before the delete, so
  /// disposal cannot run it twice.
  /// </summary>
  protected bool swigCMemOwn;
  // The commands that the native subject calls back, by observer tag: held until removed, so that
  // their callbacks are not collected.
  private System.Collections.Generic.Dictionary<uint, Command> commands = new();

  internal SmartPtrScan(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so callers can pass null without a
  /// NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(SmartPtrScan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SmartPtrScan() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose and the finalizer share this path, and disposing is not read; a non-owning wrapper
  /// only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SmartPtrScan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SmartPtrScan() : this(gdcmPINVOKE.new_SmartPtrScan__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a further native smart pointer from p's handle, with null sent as a zero handle; a
  /// native error is rethrown after the call.
  /// </summary>
  public SmartPtrScan(SmartPtrScan p) : this(gdcmPINVOKE.new_SmartPtrScan__SWIG_1(SmartPtrScan.getCPtr(p)), true) {
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public SmartPtrScan(Scanner p) : this(gdcmPINVOKE.new_SmartPtrScan__SWIG_2(Scanner.getCPtr(p)), true) {
  }

  /// <summary>
  /// A zero native pointer becomes null; GetPointer does the same, while __ref__ wraps without that
  /// check.
  /// </summary>
  public Scanner __deref__() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrScan___deref__(swigCPtr);
    Scanner ret = (cPtr == IntPtr.Zero) ? null : new Scanner(cPtr, false);
    return ret;
  }

  public Scanner __ref__() {
    Scanner ret = new Scanner(gdcmPINVOKE.SmartPtrScan___ref__(swigCPtr), false);
    return ret;
  }

  public Scanner GetPointer() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrScan_GetPointer(swigCPtr);
    Scanner ret = (cPtr == IntPtr.Zero) ? null : new Scanner(cPtr, false);
    return ret;
  }

  public void AddTag(Tag t) {
    gdcmPINVOKE.SmartPtrScan_AddTag(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearTags() {
    gdcmPINVOKE.SmartPtrScan_ClearTags(swigCPtr);
  }

  public void AddPrivateTag(PrivateTag t) {
    gdcmPINVOKE.SmartPtrScan_AddPrivateTag(swigCPtr, PrivateTag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddSkipTag(Tag t) {
    gdcmPINVOKE.SmartPtrScan_AddSkipTag(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClearSkipTags() {
    gdcmPINVOKE.SmartPtrScan_ClearSkipTags(swigCPtr);
  }

  /// <summary>
  /// A native error is rethrown before the result is returned, so an exception replaces the
  /// returned bool.
  /// </summary>
  public bool Scan(FilenamesType filenames) {
    bool ret = gdcmPINVOKE.SmartPtrScan_Scan(swigCPtr, FilenamesType.getCPtr(filenames));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with the ownership flag false, while GetKeys below wraps its list with the flag true.
  /// </summary>
  public FilenamesType GetFilenames() {
    FilenamesType ret = new FilenamesType(gdcmPINVOKE.SmartPtrScan_GetFilenames(swigCPtr), false);
    return ret;
  }

  public void Print(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.SmartPtrScan_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void PrintTable(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.SmartPtrScan_PrintTable(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(os));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsKey(string filename) {
    bool ret = gdcmPINVOKE.SmartPtrScan_IsKey(swigCPtr, filename);
    return ret;
  }

  public FilenamesType GetKeys() {
    FilenamesType ret = new FilenamesType(gdcmPINVOKE.SmartPtrScan_GetKeys(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// This overload wraps its result with the ownership flag false; the Tag overload below wraps
  /// with true.
  /// </summary>
  public ValuesType GetValues() {
    ValuesType ret = new ValuesType(gdcmPINVOKE.SmartPtrScan_GetValues__SWIG_0(swigCPtr), false);
    return ret;
  }

  public ValuesType GetValues(Tag t) {
    ValuesType ret = new ValuesType(gdcmPINVOKE.SmartPtrScan_GetValues__SWIG_1(swigCPtr, Tag.getCPtr(t)), true);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetKeys and GetAllFilenamesFromTagToValue, the list is wrapped with the ownership flag
  /// true.
  /// </summary>
  public FilenamesType GetOrderedValues(Tag t) {
    FilenamesType ret = new FilenamesType(gdcmPINVOKE.SmartPtrScan_GetOrderedValues(swigCPtr, Tag.getCPtr(t)), true);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both Begin and End wrap their iterator with the ownership flag true, giving each call its own
  /// wrapper.
  /// </summary>
  public SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator Begin() {
    SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator ret = new SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator(gdcmPINVOKE.SmartPtrScan_Begin(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator End() {
    SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator ret = new SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t__const_iterator(gdcmPINVOKE.SmartPtrScan_End(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The mappings and per-file maps below are wrapped with the ownership flag false.
  /// </summary>
  public SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t GetMappings() {
    SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t ret = new SWIGTYPE_p_std__mapT_char_const_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t_gdcm__Scanner__ltstr_t(gdcmPINVOKE.SmartPtrScan_GetMappings(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t GetMapping(string filename) {
    SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t ret = new SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t(gdcmPINVOKE.SmartPtrScan_GetMapping(swigCPtr, filename), false);
    return ret;
  }

  /// <summary>
  /// The native result comes back as a .NET string; a native error is rethrown before it is
  /// returned.
  /// </summary>
  public string GetFilenameFromTagToValue(Tag t, string valueref) {
    string ret = gdcmPINVOKE.SmartPtrScan_GetFilenameFromTagToValue(swigCPtr, Tag.getCPtr(t), valueref);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FilenamesType GetAllFilenamesFromTagToValue(Tag t, string valueref) {
    FilenamesType ret = new FilenamesType(gdcmPINVOKE.SmartPtrScan_GetAllFilenamesFromTagToValue(swigCPtr, Tag.getCPtr(t), valueref), true);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t GetMappingFromTagToValue(Tag t, string value) {
    SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t ret = new SWIGTYPE_p_std__mapT_gdcm__Tag_char_const_p_std__lessT_gdcm__Tag_t_t(gdcmPINVOKE.SmartPtrScan_GetMappingFromTagToValue(swigCPtr, Tag.getCPtr(t), value), false);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetValue(string filename, Tag t) {
    string ret = gdcmPINVOKE.SmartPtrScan_GetValue(swigCPtr, filename, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SmartPtrScan New() {
    SmartPtrScan ret = new SmartPtrScan(gdcmPINVOKE.SmartPtrScan_New(swigCPtr), true);
    return ret;
  }

  public string toString() {
    string ret = gdcmPINVOKE.SmartPtrScan_toString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The command is stored under the returned tag only after the pending-exception check, so a
  /// failing native call records nothing. The indexer overwrites any entry already held under the
  /// same tag instead of throwing as Add would.
  /// </summary>
  public uint AddObserver(Event event_, Command arg1) {
    uint ret = gdcmPINVOKE.SmartPtrScan_AddObserver__SWIG_0(swigCPtr, Event.getCPtr(event_), Command.getCPtr(arg1));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    commands[ret] = arg1;
    return ret;
  }

  /// <summary>
  /// Returns a new non-owning wrapper around the native command, not the Command instance kept in
  /// commands; a zero pointer gives null.
  /// </summary>
  public Command GetCommand(uint tag) {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrScan_GetCommand(swigCPtr, tag);
    Command ret = (cPtr == IntPtr.Zero) ? null : new Command(cPtr, false);
    return ret;
  }

  public void InvokeEvent(Event arg0) {
    gdcmPINVOKE.SmartPtrScan_InvokeEvent__SWIG_0(swigCPtr, Event.getCPtr(arg0));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native observer is removed first, then its command reference; Remove on an unknown tag
  /// does nothing.
  /// </summary>
  public void RemoveObserver(uint tag) {
    gdcmPINVOKE.SmartPtrScan_RemoveObserver(swigCPtr, tag);
    commands.Remove(tag);
  }

  public void RemoveAllObservers() {
    gdcmPINVOKE.SmartPtrScan_RemoveAllObservers(swigCPtr);
    commands.Clear();
  }

  /// <summary>
  /// Asks only the native side; the commands dictionary is not read.
  /// </summary>
  public bool HasObserver(Event event_) {
    bool ret = gdcmPINVOKE.SmartPtrScan_HasObserver(swigCPtr, Event.getCPtr(event_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
