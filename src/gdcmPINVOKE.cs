/*
 * Binds the native entry points the wrappers call and carries native errors back to managed code.
 * A static constructor registers a callback before any entry point is reached. The native side
 * uses that callback to store an ArgumentNullException in a per-thread slot, and each wrapper that
 * checks the slot after its call rethrows the stored exception. Objects cross as HandleRef or raw
 * IntPtr handles: new_ and New entries produce pointers the wrappers own, getters return pointers
 * they borrow, and delete_ entries free the owned ones.
 */
namespace gdcm {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The entry points of the native library (libgdcm.so), each export named as its managed method.
/// </summary>
class gdcmPINVOKE {

  /// <summary>
  /// An error raised by a native call, held per thread until the wrapper that made the call
  /// rethrows it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread gets its own slot, so an error stored during one thread's native call is seen
    /// only by that thread's wrappers. The null initializer runs once, but null is also the default
    /// that every other thread starts with.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;

    /// <summary>
    /// Wrappers test this right after a native call and call Retrieve only when it is true, so
    /// their throw never receives null.
    /// </summary>
    public static bool Pending {
      get {
        return pendingException != null;
      }
    }

    /// <summary>
    /// A second Set before Retrieve replaces the first exception, so only the latest error from a
    /// call is rethrown.
    /// </summary>
    public static void Set(Exception e) {
      pendingException = e;
    }

    /// <summary>
    /// Reading and clearing together leave the slot empty for the thread's next call; with nothing
    /// stored, the result is null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Native code calls this with a type name; the handler stores the error rather than throwing, so
  /// control returns to native code normally and the exception is raised later on the managed side.
  /// </summary>
  public delegate void ArgumentNullDelegate(string typeName);
  /// <summary>
  /// This is marshaled as a native function pointer; the IntPtr it receives is a native event,
  /// which Command wraps as a borrowed Event before calling Execute.
  /// </summary>
  public delegate void CommandExecuteDelegate(IntPtr event_);

  // The native side calls this when a wrapper hands it a null object reference.
  static ArgumentNullDelegate argumentNullDelegate = new ArgumentNullDelegate(SetPendingArgumentNull);

  /// <summary>
  /// For typeName "Tag" this stores an ArgumentNullException whose ParamName is "Tag" and whose
  /// message text is "Tag reference is null"; nothing is thrown until a wrapper calls Retrieve.
  /// </summary>
  static void SetPendingArgumentNull(string typeName) {
    SWIGPendingException.Set(new ArgumentNullException(typeName, typeName + " reference is null"));
  }

  /// <summary>
  /// The delegate crosses as a function pointer; the static field, not this call, keeps it
  /// reachable for as long as the type is loaded, which a stored callback pointer needs.
  /// </summary>
  [DllImport("gdcm")] static extern void SWIGRegisterArgumentNullCallback_gdcm(ArgumentNullDelegate cb);

  /// <summary>
  /// Field initializers run before this body, so argumentNullDelegate is already set. Because the
  /// class declares a static constructor, it runs before the first use of any static member, extern
  /// ones included, so the callback is registered before any other entry is called.
  /// </summary>
  static gdcmPINVOKE() {
    SWIGRegisterArgumentNullCallback_gdcm(argumentNullDelegate);
  }

  /// <summary>
  /// HandleRef arguments keep the managed wrapper reachable until the call returns, so its
  /// finalizer cannot free the native object mid-call, and a null wrapper arrives as a zero pointer
  /// through getCPtr. Bool results use the default four-byte native boolean, where any nonzero
  /// value reads as true.
  /// </summary>
  [DllImport("gdcm")] public static extern bool AnyEvent_CheckEvent(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Returned strings are copied into new managed strings. With no CharSet given, string parameters
  /// and results use the platform's default ANSI encoding, which is UTF-8 on Unix.
  /// </summary>
  [DllImport("gdcm")] public static extern string AnyEvent_GetEventName(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr AnyEvent_MakeObject(HandleRef jarg1);
  /// <summary>
  /// Upcast entries take a derived object's pointer and return the one its base-class wrapper uses.
  /// The derived constructor hands the result to its base and keeps the original for its own calls
  /// and delete.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr AnyEvent_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// The byte array is pinned, so the native side reads or writes the caller's memory directly, and
  /// the uint count is the only bound it receives.
  /// </summary>
  [DllImport("gdcm")] public static extern bool ByteValue_GetBuffer(HandleRef jarg1, byte[] jarg2, uint jarg3);
  [DllImport("gdcm")] public static extern IntPtr ByteValue_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Command's delegate crosses as a function pointer; it stays alive through Command's
  /// executeDelegate field, not through this call.
  /// </summary>
  [DllImport("gdcm")] public static extern void Command_director_connect(HandleRef jarg1, CommandExecuteDelegate jarg2);
  /// <summary>
  /// DataElement wraps both pointers as borrowed and turns zero into null.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr DataElement_GetByteValue(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr DataElement_GetSequenceOfFragments(HandleRef jarg1);
  /// <summary>
  /// As with ByteValue_GetBuffer, the array is pinned for the call; the byte count travels inside
  /// the VL handle rather than beside the array.
  /// </summary>
  [DllImport("gdcm")] public static extern void DataElement_SetByteValue(HandleRef jarg1, byte[] jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern void DataElement_SetVR(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void DataElement_SetValue(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// DataSet's wrappers check the pending slot after each of these three, since a null Tag or
  /// DataElement is reported through the argument-null callback.
  /// </summary>
  [DllImport("gdcm")] public static extern bool DataSet_FindDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr DataSet_GetDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void DataSet_Insert(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// These are the base Event entries; AnyEvent overrides all three with its own, and
  /// IterationEvent and StartEvent have entries of the same shape.
  /// </summary>
  [DllImport("gdcm")] public static extern bool Event_CheckEvent(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern string Event_GetEventName(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr Event_MakeObject(HandleRef jarg1);
  /// <summary>
  /// Both factories take no arguments and return a raw pointer, which the matching New method wraps
  /// in an owning smart-pointer wrapper.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr FileChangeTransferSyntax_New();
  [DllImport("gdcm")] public static extern IntPtr FileStreamer_New();
  /// <summary>
  /// Strings here follow the default ANSI rules, unlike the file-name setters further down, which
  /// take NUL-terminated UTF-8 bytes such as gdcm.StringToUtf8Bytes returns.
  /// </summary>
  [DllImport("gdcm")] public static extern void FilenamesType_Add(HandleRef jarg1, string jarg2);
  [DllImport("gdcm")] public static extern string FilenamesType_getitem(HandleRef jarg1, int jarg2);
  /// <summary>
  /// This returns int, so FilenamesType.Count and the indexer's range check work in the same signed
  /// range as the index itself.
  /// </summary>
  [DllImport("gdcm")] public static extern int FilenamesType_size(HandleRef jarg1);
  /// <summary>
  /// Fragment passes this result to DataElement's constructor, so the base's swigCPtr holds the
  /// upcast pointer while Fragment keeps the original; Item and PrivateTag do the same with their
  /// own upcast entries.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr Fragment_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// ImageCodec.Clone wraps this pointer as not owned.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr ImageCodec_Clone(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool ImageCodec_GetHeaderInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// The uint[] is pinned, and the third argument is its length, which ImageCodec.SetDimensions
  /// takes from dims.Length.
  /// </summary>
  [DllImport("gdcm")] public static extern void ImageCodec_SetDimensions(HandleRef jarg1, uint[] jarg2, uint jarg3);
  [DllImport("gdcm")] public static extern void ImageCodec_SetPixelFormat(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr Item_GetDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void Item_InsertDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr Item_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// IterationEvent and StartEvent follow AnyEvent's pattern: CheckEvent, GetEventName and
  /// MakeObject on the event handle, SWIGUpcast to the Event pointer, and matching new_ and delete_
  /// entries.
  /// </summary>
  [DllImport("gdcm")] public static extern bool IterationEvent_CheckEvent(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern string IterationEvent_GetEventName(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr IterationEvent_MakeObject(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr IterationEvent_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Codec entries take the codec handle first; the numbered __SWIG_ suffixes keep apart overloads
  /// that share one native name.
  /// </summary>
  [DllImport("gdcm")] public static extern bool JPEG2000Codec_CanCode(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool JPEG2000Codec_CanDecode(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr JPEG2000Codec_Cast(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr JPEG2000Codec_Clone(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool JPEG2000Codec_Code(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JPEG2000Codec_Decode(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JPEG2000Codec_GetHeaderInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// GetQuality and GetRate each come in two forms, __SWIG_0 taking a uint alongside the handle and
  /// __SWIG_1 the handle alone; SetQuality and SetRate take that uint plus a double.
  /// </summary>
  [DllImport("gdcm")] public static extern double JPEG2000Codec_GetQuality__SWIG_0(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern double JPEG2000Codec_GetQuality__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern double JPEG2000Codec_GetRate__SWIG_0(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern double JPEG2000Codec_GetRate__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr JPEG2000Codec_SWIGUpcast(IntPtr jarg1);
  [DllImport("gdcm")] public static extern void JPEG2000Codec_SetNumberOfResolutions(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// This takes a signed int, unlike the uint parameters around it, so a negative value reaches the
  /// native side unchanged.
  /// </summary>
  [DllImport("gdcm")] public static extern void JPEG2000Codec_SetNumberOfThreadsForDecompression(HandleRef jarg1, int jarg2);
  [DllImport("gdcm")] public static extern void JPEG2000Codec_SetQuality(HandleRef jarg1, uint jarg2, double jarg3);
  [DllImport("gdcm")] public static extern void JPEG2000Codec_SetRate(HandleRef jarg1, uint jarg2, double jarg3);
  [DllImport("gdcm")] public static extern void JPEG2000Codec_SetReversible(HandleRef jarg1, bool jarg2);
  /// <summary>
  /// The two uint values cross by position, in the declared order.
  /// </summary>
  [DllImport("gdcm")] public static extern void JPEG2000Codec_SetTileSize(HandleRef jarg1, uint jarg2, uint jarg3);
  [DllImport("gdcm")] public static extern bool JPEGCodec_CanCode(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool JPEGCodec_CanDecode(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr JPEGCodec_Cast(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr JPEGCodec_Clone(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool JPEGCodec_Code(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern void JPEGCodec_ComputeOffsetTable(HandleRef jarg1, bool jarg2);
  [DllImport("gdcm")] public static extern bool JPEGCodec_Decode(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JPEGCodec_EncodeBuffer(HandleRef jarg1, HandleRef jarg2, string jarg3, uint jarg4);
  [DllImport("gdcm")] public static extern bool JPEGCodec_GetHeaderInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JPEGCodec_GetLossless(HandleRef jarg1);
  [DllImport("gdcm")] public static extern double JPEGCodec_GetQuality(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr JPEGCodec_SWIGUpcast(IntPtr jarg1);
  [DllImport("gdcm")] public static extern void JPEGCodec_SetLossless(HandleRef jarg1, bool jarg2);
  [DllImport("gdcm")] public static extern void JPEGCodec_SetPixelFormat(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void JPEGCodec_SetQuality(HandleRef jarg1, double jarg2);
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_CanCode(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_CanDecode(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr JPEGLSCodec_Cast(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr JPEGLSCodec_Clone(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_Code(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_Decode__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// The eight uint values after the string cross by position only, so a caller must match the
  /// native order exactly.
  /// </summary>
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_Decode__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3, uint jarg4, uint jarg5, uint jarg6, uint jarg7, uint jarg8, uint jarg9, uint jarg10);
  [DllImport("gdcm")] public static extern uint JPEGLSCodec_GetBufferLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_GetHeaderInfo(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JPEGLSCodec_GetLossless(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr JPEGLSCodec_SWIGUpcast(IntPtr jarg1);
  [DllImport("gdcm")] public static extern void JPEGLSCodec_SetBufferLength(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern void JPEGLSCodec_SetLossless(HandleRef jarg1, bool jarg2);
  [DllImport("gdcm")] public static extern void JPEGLSCodec_SetLossyError(HandleRef jarg1, int jarg2);
  /// <summary>
  /// The JSON entries take the handle alone or with one more argument; GetPrettyPrint returns a
  /// native bool and the other pretty-print entries return nothing.
  /// </summary>
  [DllImport("gdcm")] public static extern bool JSON_Code(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JSON_Decode(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern bool JSON_GetPrettyPrint(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void JSON_PrettyPrintOff(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void JSON_PrettyPrintOn(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void JSON_SetPrettyPrint(HandleRef jarg1, bool jarg2);
  /// <summary>
  /// gdcm.GetOutputStreamBytes calls Size first and allocates exactly that many bytes, then Copy
  /// fills the pinned array; a Size of 12 gives a 12-byte array and a Size of 0 an empty one.
  /// </summary>
  [DllImport("gdcm")] public static extern void OutputStream_Copy(HandleRef jarg1, byte[] jarg2);
  [DllImport("gdcm")] public static extern uint OutputStream_Size(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr PrivateTag_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// Scanner.New wraps this pointer in an owning SmartPtrScan.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr Scanner_New();
  /// <summary>
  /// The SmartPtrFrag entries repeat these SequenceOfFragments names and add GetPointer, __deref__
  /// and __ref__; SmartPtrSQ does the same for the SequenceOfItems names.
  /// </summary>
  [DllImport("gdcm")] public static extern void SequenceOfFragments_AddFragment(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_Begin__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfFragments_Clear(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SequenceOfFragments_ComputeByteLength(HandleRef jarg1);
  /// <summary>
  /// ComputeLength and GetLength return a raw pointer, where ComputeByteLength returns a plain
  /// uint; Value.GetLength shows such a pointer becoming an owned VL.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_ComputeLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_End__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SequenceOfFragments_GetBuffer(HandleRef jarg1, string jarg2, uint jarg3);
  [DllImport("gdcm")] public static extern bool SequenceOfFragments_GetFragBuffer(HandleRef jarg1, uint jarg2, string jarg3, HandleRef jarg4);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_GetFragment(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_GetLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SequenceOfFragments_GetNumberOfFragments(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_GetTable__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_New();
  [DllImport("gdcm")] public static extern void SequenceOfFragments_Print(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfFragments_SWIGUpcast(IntPtr jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfFragments_SetLength(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SequenceOfFragments_WriteBuffer(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern string SequenceOfFragments_toString(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfItems_AddItem(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_AddNewUndefinedLengthItem(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_Begin__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfItems_Clear(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_End__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SequenceOfItems_FindDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_GetItem__SWIG_0(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_GetLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SequenceOfItems_GetNumberOfItems(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SequenceOfItems_IsEmpty(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SequenceOfItems_IsUndefinedLength(HandleRef jarg1);
  /// <summary>
  /// Items_get and Items_set, like SequenceLengthField_get and SequenceLengthField_set, split one
  /// native field's read and write into two entries.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_Items_get(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfItems_Items_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_New();
  [DllImport("gdcm")] public static extern void SequenceOfItems_Print(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// RemoveItemByIndex returns a native bool for a uint index, while GetItem__SWIG_0 takes a uint
  /// and returns a raw pointer.
  /// </summary>
  [DllImport("gdcm")] public static extern bool SequenceOfItems_RemoveItemByIndex(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_SWIGUpcast(IntPtr jarg1);
  [DllImport("gdcm")] public static extern IntPtr SequenceOfItems_SequenceLengthField_get(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfItems_SequenceLengthField_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SequenceOfItems_SetLength(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SequenceOfItems_SetLengthToUndefined(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SequenceOfItems_SetNumberOfItems(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern string SequenceOfItems_toString(HandleRef jarg1);
  /// <summary>
  /// The SmartPtrFCTS entries take the smart pointer's own handle as the object, so Program's calls
  /// on it need no separate changer wrapper. AddObserver, HasObserver, InvokeEvent, RemoveObserver,
  /// RemoveAllObservers and GetCommand recur in the SmartPtrFStreamer and SmartPtrScan groups.
  /// </summary>
  [DllImport("gdcm")] public static extern uint SmartPtrFCTS_AddObserver__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// Program takes a false result as failure, prints an error and exits with 1 before any scan.
  /// </summary>
  [DllImport("gdcm")] public static extern bool SmartPtrFCTS_Change(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFCTS_GetCodec(HandleRef jarg1);
  /// <summary>
  /// GetCommand takes a uint and returns a raw pointer, with the same shape in all three observer
  /// groups.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFCTS_GetCommand(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFCTS_GetPointer(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SmartPtrFCTS_HasObserver(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_InvokeEvent__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFCTS_New(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_Print(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_RemoveAllObservers(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_RemoveObserver(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Both file-name setters take a byte array rather than a string; gdcm.StringToUtf8Bytes supplies
  /// one ending in a NUL byte, so "a.dcm" becomes six bytes.
  /// </summary>
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_SetInputFileName(HandleRef jarg1, byte[] jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_SetOutputFileName(HandleRef jarg1, byte[] jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFCTS_SetTransferSyntax(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFCTS___deref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFCTS___ref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SmartPtrFStreamer_AddObserver__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  /// <summary>
  /// Both append entries pin the byte array and take its count as the uint that follows.
  /// </summary>
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_AppendToDataElement(HandleRef jarg1, HandleRef jarg2, byte[] jarg3, uint jarg4);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_AppendToGroupDataElement(HandleRef jarg1, HandleRef jarg2, byte[] jarg3, uint jarg4);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_CheckDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_CheckTemplateFileName(HandleRef jarg1, bool jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFStreamer_GetCommand(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFStreamer_GetPointer(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_HasObserver(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_InvokeEvent__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFStreamer_New(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_Print(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_RemoveAllObservers(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_RemoveObserver(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_ReserveDataElement(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_ReserveGroupDataElement(HandleRef jarg1, ushort jarg2);
  /// <summary>
  /// These file-name setters take byte arrays too, in the same NUL-terminated form as
  /// SmartPtrFCTS's setters.
  /// </summary>
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_SetOutputFileName(HandleRef jarg1, byte[] jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFStreamer_SetTemplateFileName(HandleRef jarg1, byte[] jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_StartDataElement(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// The three StartGroupDataElement overloads drop trailing arguments one at a time, first the
  /// byte and then the uint.
  /// </summary>
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_StartGroupDataElement__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3, byte jarg4);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_StartGroupDataElement__SWIG_1(HandleRef jarg1, HandleRef jarg2, uint jarg3);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_StartGroupDataElement__SWIG_2(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_StopDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrFStreamer_StopGroupDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFStreamer___deref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFStreamer___ref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFrag_AddFragment(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_Begin__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFrag_Clear(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SmartPtrFrag_ComputeByteLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_ComputeLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_End__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SmartPtrFrag_GetBuffer(HandleRef jarg1, string jarg2, uint jarg3);
  [DllImport("gdcm")] public static extern bool SmartPtrFrag_GetFragBuffer(HandleRef jarg1, uint jarg2, string jarg3, HandleRef jarg4);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_GetFragment(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_GetLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SmartPtrFrag_GetNumberOfFragments(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_GetPointer(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_GetTable__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag_New(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrFrag_Print(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrFrag_SetLength(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrFrag_WriteBuffer(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag___deref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrFrag___ref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern string SmartPtrFrag_toString(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_AddItem(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_AddNewUndefinedLengthItem(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_Begin__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_Clear(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_End__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SmartPtrSQ_FindDataElement(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_GetItem__SWIG_0(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_GetLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SmartPtrSQ_GetNumberOfItems(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_GetPointer(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SmartPtrSQ_IsEmpty(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool SmartPtrSQ_IsUndefinedLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_Items_get(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_Items_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_New(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_Print(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrSQ_RemoveItemByIndex(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ_SequenceLengthField_get(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_SequenceLengthField_set(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_SetLength(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_SetLengthToUndefined(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrSQ_SetNumberOfItems(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ___deref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrSQ___ref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern string SmartPtrSQ_toString(HandleRef jarg1);
  [DllImport("gdcm")] public static extern uint SmartPtrScan_AddObserver__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("gdcm")] public static extern void SmartPtrScan_AddPrivateTag(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrScan_AddSkipTag(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Program registers its tag with AddTag before Scan and afterwards reads the result with
  /// GetValue, keyed by the output file name.
  /// </summary>
  [DllImport("gdcm")] public static extern void SmartPtrScan_AddTag(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_Begin(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrScan_ClearSkipTags(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrScan_ClearTags(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_End(HandleRef jarg1);
  /// <summary>
  /// The scanner's lookups by tag and value take a Tag handle plus a string;
  /// GetFilenameFromTagToValue returns a copied string and the others return raw pointers.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetAllFilenamesFromTagToValue(HandleRef jarg1, HandleRef jarg2, string jarg3);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetCommand(HandleRef jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern string SmartPtrScan_GetFilenameFromTagToValue(HandleRef jarg1, HandleRef jarg2, string jarg3);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetFilenames(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetKeys(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetMapping(HandleRef jarg1, string jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetMappingFromTagToValue(HandleRef jarg1, HandleRef jarg2, string jarg3);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetMappings(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetOrderedValues(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetPointer(HandleRef jarg1);
  /// <summary>
  /// The string result is copied into a managed string, and Program prints it directly.
  /// </summary>
  [DllImport("gdcm")] public static extern string SmartPtrScan_GetValue(HandleRef jarg1, string jarg2, HandleRef jarg3);
  /// <summary>
  /// GetValues comes in two overloads, __SWIG_0 on the scanner alone and __SWIG_1 with one more
  /// handle.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetValues__SWIG_0(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_GetValues__SWIG_1(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrScan_HasObserver(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrScan_InvokeEvent__SWIG_0(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern bool SmartPtrScan_IsKey(HandleRef jarg1, string jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan_New(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrScan_Print(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrScan_PrintTable(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern void SmartPtrScan_RemoveAllObservers(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void SmartPtrScan_RemoveObserver(HandleRef jarg1, uint jarg2);
  /// <summary>
  /// Scan takes a FilenamesType handle, which Program fills with one name through FilenamesType.Add
  /// before the call.
  /// </summary>
  [DllImport("gdcm")] public static extern bool SmartPtrScan_Scan(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan___deref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr SmartPtrScan___ref__(HandleRef jarg1);
  [DllImport("gdcm")] public static extern string SmartPtrScan_toString(HandleRef jarg1);
  [DllImport("gdcm")] public static extern bool StartEvent_CheckEvent(HandleRef jarg1, HandleRef jarg2);
  [DllImport("gdcm")] public static extern string StartEvent_GetEventName(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr StartEvent_MakeObject(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr StartEvent_SWIGUpcast(IntPtr jarg1);
  /// <summary>
  /// TransferSyntax.GetTSType casts this int to TSType unchecked, so a value outside 0 to 9 gives
  /// an enum with no named member.
  /// </summary>
  [DllImport("gdcm")] public static extern int TransferSyntax_GetTSType(HandleRef jarg1);
  /// <summary>
  /// VL.GetValueLength returns this uint as is, 0xFFFFFFFF included.
  /// </summary>
  [DllImport("gdcm")] public static extern uint VL_GetValueLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void Value_Clear(HandleRef jarg1);
  /// <summary>
  /// Value.GetLength wraps this pointer as owned, so each call yields a VL that frees its native
  /// object when disposed.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr Value_GetLength(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void Value_Print(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// Value.SetLength checks the pending slot after this call, so a null VL can surface there as an
  /// exception.
  /// </summary>
  [DllImport("gdcm")] public static extern void Value_SetLength(HandleRef jarg1, HandleRef jarg2);
  /// <summary>
  /// ValuesType.Contains passes the string under the default ANSI rules and returns the native
  /// bool.
  /// </summary>
  [DllImport("gdcm")] public static extern bool ValuesType_Contains(HandleRef jarg1, string jarg2);
  /// <summary>
  /// ValuesType.Count returns this int directly.
  /// </summary>
  [DllImport("gdcm")] public static extern int ValuesType_size(HandleRef jarg1);
  /// <summary>
  /// The Dispose methods call their delete_ entry only while their wrapper still owns the pointer,
  /// and they clear ownership first, so each wrapper frees its object at most once.
  /// delete_InputStream and delete_OutputStream are instead reached through gdcm.DeleteInputStream
  /// and gdcm.DeleteOutputStream.
  /// </summary>
  [DllImport("gdcm")] public static extern void delete_AnyEvent(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_ByteValue(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Command(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_DataElement(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_DataSet(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Event(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_FileChangeTransferSyntax(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_FileStreamer(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_FilenamesType(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Fragment(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_ImageCodec(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_InputStream(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Item(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_IterationEvent(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_JPEG2000Codec(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_JPEGCodec(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_JPEGLSCodec(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_JSON(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_OutputStream(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_PixelFormat(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_PrivateTag(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Scanner(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_SequenceOfFragments(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_SequenceOfItems(HandleRef jarg1);
  /// <summary>
  /// The five smart-pointer deletes pair with the new_SmartPtr constructor entries and with the New
  /// factories whose results are wrapped as owned.
  /// </summary>
  [DllImport("gdcm")] public static extern void delete_SmartPtrFCTS(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_SmartPtrFStreamer(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_SmartPtrFrag(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_SmartPtrSQ(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_SmartPtrScan(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_StartEvent(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Tag(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_TransferSyntax(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_VL(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_VR(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_Value(HandleRef jarg1);
  [DllImport("gdcm")] public static extern void delete_ValuesType(HandleRef jarg1);
  /// <summary>
  /// Constructor entries return raw pointers; public constructors such as DataSet() and Tag(ushort,
  /// ushort) pass them on with cMemoryOwn true, so the wrapper's Dispose or finalizer later calls
  /// the matching delete_ entry.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_AnyEvent();
  [DllImport("gdcm")] public static extern IntPtr new_Command();
  /// <summary>
  /// DataElement's constructor checks the pending slot after this call, so a null Tag there can
  /// become an ArgumentNullException.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_DataElement(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_DataSet();
  [DllImport("gdcm")] public static extern IntPtr new_FilenamesType();
  [DllImport("gdcm")] public static extern IntPtr new_Fragment();
  /// <summary>
  /// gdcm.NewInputStream passes the array pinned, with data.Length as the count, so an empty array
  /// sends 0.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_InputStream(byte[] jarg1, uint jarg2);
  [DllImport("gdcm")] public static extern IntPtr new_Item();
  [DllImport("gdcm")] public static extern IntPtr new_IterationEvent();
  [DllImport("gdcm")] public static extern IntPtr new_JPEG2000Codec();
  [DllImport("gdcm")] public static extern IntPtr new_JPEGCodec();
  [DllImport("gdcm")] public static extern IntPtr new_JPEGLSCodec();
  [DllImport("gdcm")] public static extern IntPtr new_JSON();
  /// <summary>
  /// gdcm.NewOutputStream wraps this pointer as owned; the stream is emptied into managed bytes
  /// with Size and Copy.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_OutputStream();
  /// <summary>
  /// The five ushorts follow PixelFormat's constructor order: samples per pixel, bits allocated,
  /// bits stored, high bit and pixel representation.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_PixelFormat(ushort jarg1, ushort jarg2, ushort jarg3, ushort jarg4, ushort jarg5);
  /// <summary>
  /// The owner string follows the default ANSI rules, so on Unix it crosses as UTF-8.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_PrivateTag(ushort jarg1, ushort jarg2, string jarg3);
  [DllImport("gdcm")] public static extern IntPtr new_SequenceOfFragments();
  [DllImport("gdcm")] public static extern IntPtr new_SequenceOfItems();
  /// <summary>
  /// Each smart pointer has three constructor entries, one with no argument and two taking a single
  /// handle, told apart only by the numbered suffix.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFCTS__SWIG_0();
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFCTS__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFCTS__SWIG_2(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFStreamer__SWIG_0();
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFStreamer__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFStreamer__SWIG_2(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFrag__SWIG_0();
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFrag__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrFrag__SWIG_2(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrSQ__SWIG_0();
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrSQ__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrSQ__SWIG_2(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrScan__SWIG_0();
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrScan__SWIG_1(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_SmartPtrScan__SWIG_2(HandleRef jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_StartEvent();
  /// <summary>
  /// Group and element cross as two 16-bit values, so Program's Tag(0x0002, 0x0010) sends 2 and 16.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_Tag(ushort jarg1, ushort jarg2);
  /// <summary>
  /// This takes the TSType member's position as an int, so JPEGLSLossless arrives as 6.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_TransferSyntax(int jarg1);
  [DllImport("gdcm")] public static extern IntPtr new_VL(uint jarg1);
  /// <summary>
  /// This takes the VRType member's position as an int, so UI arrives as 27.
  /// </summary>
  [DllImport("gdcm")] public static extern IntPtr new_VR(int jarg1);
}

}
