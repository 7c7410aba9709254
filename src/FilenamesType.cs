/*
 * Wraps a native list of file-name strings. The constructor creates and owns it, Add appends,
 * Count asks for the native size, and the read-only indexer checks against Count before fetching.
 * Program fills one with the output name and hands it to the scanner.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

public class FilenamesType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FilenamesType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FilenamesType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FilenamesType() {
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
          gdcmPINVOKE.delete_FilenamesType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public FilenamesType() : this(gdcmPINVOKE.new_FilenamesType(), true) {
  }

  public void Add(string x) {
    gdcmPINVOKE.FilenamesType_Add(swigCPtr, x);
  }

  /// <summary>
  /// Count is fetched natively on each read, so it reflects names added since the last read.
  /// </summary>
  public int Count {
    get {
      int ret = gdcmPINVOKE.FilenamesType_size(swigCPtr);
      return ret;
    }
  }

  public string this[int index] {
    get {
      // With one name added, index 0 passes, while 1 or -1 throws ArgumentOutOfRangeException
      // before any native fetch.
      if (index < 0 || index >= Count) throw new ArgumentOutOfRangeException("index");
      string ret = gdcmPINVOKE.FilenamesType_getitem(swigCPtr, index);
      return ret;
    }
  }

}

}
