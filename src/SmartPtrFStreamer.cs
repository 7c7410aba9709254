/*
 * Holds a native smart pointer to a streaming file writer and forwards each call through
 * gdcmPINVOKE. A caller names a template file and an output file, can toggle template checking,
 * and then works with data elements by Tag through Check, Start, Append, Stop and Reserve calls;
 * private-tag groups use a matching Start, Append, Stop and Reserve set. Each step returns the
 * native bool, and the wrapper enforces no order itself. Observer Commands are kept in a
 * dictionary by tag so they stay reachable while registered.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SmartPtrFStreamer : IDisposable {
  /// <summary>
  /// Native handle; HandleRef also keeps this wrapper reachable for the duration of each native
  /// call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; the public constructors and New set it to
  /// true.
  /// </summary>
  protected bool swigCMemOwn;
  // The commands that the native subject calls back, by observer tag: held until removed, so that
  // their callbacks are not collected.
  private System.Collections.Generic.Dictionary<uint, Command> commands = new();

  internal SmartPtrFStreamer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SmartPtrFStreamer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SmartPtrFStreamer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Native memory is freed at most once: the flag is cleared before the delete and the zeroed
  /// handle makes later calls skip the block. The disposing argument is not consulted, so the
  /// finalizer takes the same path.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SmartPtrFStreamer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SmartPtrFStreamer() : this(gdcmPINVOKE.new_SmartPtrFStreamer__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of another smart pointer; an error raised natively surfaces as the exception
  /// retrieved from SWIGPendingException.
  /// </summary>
  public SmartPtrFStreamer(SmartPtrFStreamer p) : this(gdcmPINVOKE.new_SmartPtrFStreamer__SWIG_1(SmartPtrFStreamer.getCPtr(p)), true) {
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps an existing FileStreamer in a new owning smart pointer.
  /// </summary>
  public SmartPtrFStreamer(FileStreamer p) : this(gdcmPINVOKE.new_SmartPtrFStreamer__SWIG_2(FileStreamer.getCPtr(p)), true) {
  }

  public FileStreamer __deref__() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFStreamer___deref__(swigCPtr);
    FileStreamer ret = (cPtr == IntPtr.Zero) ? null : new FileStreamer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// No zero check here, while __deref__ and GetPointer return null for a zero pointer; all three
  /// return non-owning wrappers.
  /// </summary>
  public FileStreamer __ref__() {
    FileStreamer ret = new FileStreamer(gdcmPINVOKE.SmartPtrFStreamer___ref__(swigCPtr), false);
    return ret;
  }

  public FileStreamer GetPointer() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFStreamer_GetPointer(swigCPtr);
    FileStreamer ret = (cPtr == IntPtr.Zero) ? null : new FileStreamer(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The file name reaches the native side as UTF-8 bytes.
  /// </summary>
  public void SetTemplateFileName(string filename_native) {
    gdcmPINVOKE.SmartPtrFStreamer_SetTemplateFileName(swigCPtr, gdcm.StringToUtf8Bytes(filename_native));
  }

  /// <summary>
  /// Forwards the flag unchanged; its effect is decided natively.
  /// </summary>
  public void CheckTemplateFileName(bool check) {
    gdcmPINVOKE.SmartPtrFStreamer_CheckTemplateFileName(swigCPtr, check);
  }

  public void SetOutputFileName(string filename_native) {
    gdcmPINVOKE.SmartPtrFStreamer_SetOutputFileName(swigCPtr, gdcm.StringToUtf8Bytes(filename_native));
  }

  public bool CheckDataElement(Tag t) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_CheckDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool StartDataElement(Tag t) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_StartDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// len is forwarded alongside the array without being compared to array.Length here, so the
  /// caller keeps the two consistent.
  /// </summary>
  public bool AppendToDataElement(Tag t, byte[] array, uint len) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_AppendToDataElement(swigCPtr, Tag.getCPtr(t), array, len);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool StopDataElement(Tag t) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_StopDataElement(swigCPtr, Tag.getCPtr(t));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a length, no Tag, and has no pending-exception check after the call.
  /// </summary>
  public bool ReserveDataElement(uint len) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_ReserveDataElement(swigCPtr, len);
    return ret;
  }

  /// <summary>
  /// The three overloads call separate native entry points: this one passes maxsizede and
  /// startoffset, the next omits startoffset, and the last omits both.
  /// </summary>
  public bool StartGroupDataElement(PrivateTag pt, uint maxsizede, byte startoffset) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_StartGroupDataElement__SWIG_0(swigCPtr, PrivateTag.getCPtr(pt), maxsizede, startoffset);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool StartGroupDataElement(PrivateTag pt, uint maxsizede) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_StartGroupDataElement__SWIG_1(swigCPtr, PrivateTag.getCPtr(pt), maxsizede);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool StartGroupDataElement(PrivateTag pt) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_StartGroupDataElement__SWIG_2(swigCPtr, PrivateTag.getCPtr(pt));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like AppendToDataElement, the caller's len travels with the array unchecked against its size.
  /// </summary>
  public bool AppendToGroupDataElement(PrivateTag pt, byte[] array, uint len) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_AppendToGroupDataElement(swigCPtr, PrivateTag.getCPtr(pt), array, len);
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool StopGroupDataElement(PrivateTag pt) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_StopGroupDataElement(swigCPtr, PrivateTag.getCPtr(pt));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ndataelement is a ushort, so one call can request at most 65535 elements.
  /// </summary>
  public bool ReserveGroupDataElement(ushort ndataelement) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_ReserveGroupDataElement(swigCPtr, ndataelement);
    return ret;
  }

  /// <summary>
  /// Returns an owning wrapper around the new native pointer.
  /// </summary>
  public SmartPtrFStreamer New() {
    SmartPtrFStreamer ret = new SmartPtrFStreamer(gdcmPINVOKE.SmartPtrFStreamer_New(swigCPtr), true);
    return ret;
  }

  public uint AddObserver(Event event_, Command arg1) {
    uint ret = gdcmPINVOKE.SmartPtrFStreamer_AddObserver__SWIG_0(swigCPtr, Event.getCPtr(event_), Command.getCPtr(arg1));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    // Recorded only after a successful native add; the indexer replaces any Command already stored
    // under the same tag.
    commands[ret] = arg1;
    return ret;
  }

  /// <summary>
  /// Returns a new non-owning wrapper rather than the instance kept in commands.
  /// </summary>
  public Command GetCommand(UInt32 tag) {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFStreamer_GetCommand(swigCPtr, tag);
    Command ret = (cPtr == IntPtr.Zero) ? null : new Command(cPtr, false);
    return ret;
  }

  public void InvokeEvent(Event arg0) {
    gdcmPINVOKE.SmartPtrFStreamer_InvokeEvent__SWIG_0(swigCPtr, Event.getCPtr(arg0));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveObserver(uint tag) {
    gdcmPINVOKE.SmartPtrFStreamer_RemoveObserver(swigCPtr, tag);
    commands.Remove(tag);
  }

  /// <summary>
  /// Native observers are removed first, then the managed references, so no Command is released
  /// while still registered natively.
  /// </summary>
  public void RemoveAllObservers() {
    gdcmPINVOKE.SmartPtrFStreamer_RemoveAllObservers(swigCPtr);
    commands.Clear();
  }

  public bool HasObserver(Event event_) {
    bool ret = gdcmPINVOKE.SmartPtrFStreamer_HasObserver(swigCPtr, Event.getCPtr(event_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Print(SWIGTYPE_p_std__ostream arg0) {
    gdcmPINVOKE.SmartPtrFStreamer_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(arg0));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
