namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class Command : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  // The native command calls back through this delegate; the field keeps it from being collected.
  private gdcmPINVOKE.CommandExecuteDelegate executeDelegate;

  internal Command(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Command obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Command() {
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
          gdcmPINVOKE.delete_Command(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Command() : this(gdcmPINVOKE.new_Command(), true) {
    executeDelegate = new gdcmPINVOKE.CommandExecuteDelegate(ev => Execute(new Event(ev, false)));
    gdcmPINVOKE.Command_director_connect(swigCPtr, executeDelegate);
  }

  /// <summary>
  /// Called for each event that a subject invokes and that this command observes.
  /// </summary>
  public virtual void Execute(Event event_) {
  }

}

}
