/*
 * Holds a native smart pointer to a transfer-syntax changing filter and forwards every call to it
 * through gdcmPINVOKE, passing the wrapped handle first. A caller sets the input and output file
 * names and a TransferSyntax, then calls Change, which reports success as a bool. Each observer is
 * added with an Event and a Command, and the returned tag keys a managed dictionary that keeps
 * that Command reachable while the native side may call it. Disposal frees the native pointer only
 * when this wrapper owns it.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class SmartPtrFCTS : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, so the wrapper cannot be collected while
  /// a native call using it is running; it becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; set from the constructor argument.
  /// </summary>
  protected bool swigCMemOwn;
  // The commands that the native subject calls back, by observer tag: held until removed, so that
  // their callbacks are not collected.
  private System.Collections.Generic.Dictionary<uint, Command> commands = new();

  internal SmartPtrFCTS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so native calls receive a null pointer instead of the
  /// field access throwing.
  /// </summary>
  internal static HandleRef getCPtr(SmartPtrFCTS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SmartPtrFCTS() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose from racing; clearing the ownership flag
  /// before the delete and zeroing the handle afterward make any later call skip the block.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          gdcmPINVOKE.delete_SmartPtrFCTS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SmartPtrFCTS() : this(gdcmPINVOKE.new_SmartPtrFCTS__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies another smart pointer on the native side; a null argument passes a zero handle, and an
  /// error recorded natively is rethrown here.
  /// </summary>
  public SmartPtrFCTS(SmartPtrFCTS p) : this(gdcmPINVOKE.new_SmartPtrFCTS__SWIG_1(SmartPtrFCTS.getCPtr(p)), true) {
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public SmartPtrFCTS(FileChangeTransferSyntax p) : this(gdcmPINVOKE.new_SmartPtrFCTS__SWIG_2(FileChangeTransferSyntax.getCPtr(p)), true) {
  }

  /// <summary>
  /// Returns null for a zero native pointer, otherwise a wrapper with ownership false, so disposing
  /// it leaves the pointed-to object alone.
  /// </summary>
  public FileChangeTransferSyntax __deref__() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFCTS___deref__(swigCPtr);
    FileChangeTransferSyntax ret = (cPtr == IntPtr.Zero) ? null : new FileChangeTransferSyntax(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike __deref__ and GetPointer, this wraps the returned pointer without a zero check.
  /// </summary>
  public FileChangeTransferSyntax __ref__() {
    FileChangeTransferSyntax ret = new FileChangeTransferSyntax(gdcmPINVOKE.SmartPtrFCTS___ref__(swigCPtr), false);
    return ret;
  }

  public FileChangeTransferSyntax GetPointer() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFCTS_GetPointer(swigCPtr);
    FileChangeTransferSyntax ret = (cPtr == IntPtr.Zero) ? null : new FileChangeTransferSyntax(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The name is converted to UTF-8 bytes before the native call, so non-ASCII paths arrive as
  /// UTF-8.
  /// </summary>
  public void SetInputFileName(string filename_native) {
    gdcmPINVOKE.SmartPtrFCTS_SetInputFileName(swigCPtr, gdcm.StringToUtf8Bytes(filename_native));
  }

  public void SetOutputFileName(string filename_native) {
    gdcmPINVOKE.SmartPtrFCTS_SetOutputFileName(swigCPtr, gdcm.StringToUtf8Bytes(filename_native));
  }

  public bool Change() {
    bool ret = gdcmPINVOKE.SmartPtrFCTS_Change(swigCPtr);
    return ret;
  }

  public void SetTransferSyntax(TransferSyntax ts) {
    gdcmPINVOKE.SmartPtrFCTS_SetTransferSyntax(swigCPtr, TransferSyntax.getCPtr(ts));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  public ImageCodec GetCodec() {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFCTS_GetCodec(swigCPtr);
    ImageCodec ret = (cPtr == IntPtr.Zero) ? null : new ImageCodec(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The result owns its native pointer, so its own Dispose deletes it.
  /// </summary>
  public SmartPtrFCTS New() {
    SmartPtrFCTS ret = new SmartPtrFCTS(gdcmPINVOKE.SmartPtrFCTS_New(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The Command is stored only after the pending-exception check passes, so a failed add leaves
  /// the dictionary unchanged; a repeated tag overwrites the earlier entry.
  /// </summary>
  public uint AddObserver(Event event_, Command arg1) {
    uint ret = gdcmPINVOKE.SmartPtrFCTS_AddObserver__SWIG_0(swigCPtr, Event.getCPtr(event_), Command.getCPtr(arg1));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    commands[ret] = arg1;
    return ret;
  }

  /// <summary>
  /// Builds a fresh non-owning wrapper from the native pointer instead of returning the instance
  /// held in commands.
  /// </summary>
  public Command GetCommand(UInt32 tag) {
    IntPtr cPtr = gdcmPINVOKE.SmartPtrFCTS_GetCommand(swigCPtr, tag);
    Command ret = (cPtr == IntPtr.Zero) ? null : new Command(cPtr, false);
    return ret;
  }

  public void InvokeEvent(Event arg0) {
    gdcmPINVOKE.SmartPtrFCTS_InvokeEvent__SWIG_0(swigCPtr, Event.getCPtr(arg0));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removing a tag the dictionary does not hold does nothing.
  /// </summary>
  public void RemoveObserver(uint tag) {
    gdcmPINVOKE.SmartPtrFCTS_RemoveObserver(swigCPtr, tag);
    commands.Remove(tag);
  }

  public void RemoveAllObservers() {
    gdcmPINVOKE.SmartPtrFCTS_RemoveAllObservers(swigCPtr);
    commands.Clear();
  }

  public bool HasObserver(Event event_) {
    bool ret = gdcmPINVOKE.SmartPtrFCTS_HasObserver(swigCPtr, Event.getCPtr(event_));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Print(SWIGTYPE_p_std__ostream arg0) {
    gdcmPINVOKE.SmartPtrFCTS_Print(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(arg0));
    if (gdcmPINVOKE.SWIGPendingException.Pending) throw gdcmPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
