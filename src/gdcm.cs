namespace gdcm {

using System;
using System.Runtime.InteropServices;
using System.Text;

public class gdcm {
  /// <summary>
  /// The NUL-terminated UTF-8 bytes of a file name, as the native file-name setters take them.
  /// </summary>
  public static byte[] StringToUtf8Bytes(string s) {
    return Encoding.UTF8.GetBytes(s + "\0");
  }

  /// <summary>
  /// A native output stream for Print, Code and the other writers; read it with
  /// GetOutputStreamBytes and free it with DeleteOutputStream.
  /// </summary>
  public static SWIGTYPE_p_std__ostream NewOutputStream() {
    return new SWIGTYPE_p_std__ostream(gdcmPINVOKE.new_OutputStream(), true);
  }

  public static byte[] GetOutputStreamBytes(SWIGTYPE_p_std__ostream os) {
    HandleRef h = SWIGTYPE_p_std__ostream.getCPtr(os);
    byte[] ret = new byte[gdcmPINVOKE.OutputStream_Size(h)];
    gdcmPINVOKE.OutputStream_Copy(h, ret);
    return ret;
  }

  public static void DeleteOutputStream(SWIGTYPE_p_std__ostream os) {
    gdcmPINVOKE.delete_OutputStream(SWIGTYPE_p_std__ostream.getCPtr(os));
  }

  /// <summary>
  /// A native input stream reading a copy of the given bytes; free it with DeleteInputStream.
  /// </summary>
  public static SWIGTYPE_p_std__istream NewInputStream(byte[] data) {
    return new SWIGTYPE_p_std__istream(gdcmPINVOKE.new_InputStream(data, (uint)data.Length), true);
  }

  public static void DeleteInputStream(SWIGTYPE_p_std__istream is_) {
    gdcmPINVOKE.delete_InputStream(SWIGTYPE_p_std__istream.getCPtr(is_));
  }
}

}
