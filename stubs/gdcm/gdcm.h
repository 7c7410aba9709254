// Stand-in for the native DICOM library that the C# binding in src/ calls through gdcmPINVOKE:
// a small data model and the exports that the wrappers declare, each doing the real work.
#pragma once
#include <algorithm>
#include <cstdint>
#include <cstdlib>
#include <cstring>
#include <deque>
#include <iostream>
#include <map>
#include <set>
#include <sstream>
#include <string>
#include <type_traits>
#include <vector>

#define EXPORT extern "C" __attribute__((visibility("default")))
typedef unsigned int B;  // bool across the boundary
typedef uint32_t U32;
typedef uint16_t U16;
const U32 UNDEF = 0xFFFFFFFF;

// Reports a null object reference to the managed side, which then throws ArgumentNullException.
void NullRef(const char* type);
#define CHECK(p, T, r) if (!(p)) { NullRef(T); return r; }
char* Dup(const std::string& s);  // a malloc'ed copy, freed by the marshaller

// Reference counting: an owning wrapper or a smart pointer holds one reference each.
struct Object {
  int rc = 0;
  Object() {}
  Object(const Object&) {}
  Object& operator=(const Object&) { return *this; }
  virtual ~Object() {}
};
inline void Ref(Object* o) { if (o) ++o->rc; }
inline void Unref(Object* o) { if (o && --o->rc <= 0) delete o; }
template<class T> T* Own(T* o) { if constexpr (std::is_base_of_v<Object, T>) Ref(o); return o; }
template<class T> void Drop(T* o) { if constexpr (std::is_base_of_v<Object, T>) Unref(o); else delete o; }

template<class T> struct SP {
  T* p = nullptr;
  SP() {}
  SP(T* q) : p(q) { Ref(p); }
  SP(const SP& o) : p(o.p) { Ref(p); }
  SP& operator=(const SP& o) { Ref(o.p); Unref(p); p = o.p; return *this; }
  ~SP() { Unref(p); }
  T* get() const { return p; }
  T* operator->() const { return p; }
};

struct Tag {
  U16 g = 0, e = 0;
  Tag() {}
  Tag(U16 g, U16 e) : g(g), e(e) {}
  U32 key() const { return (U32)g << 16 | e; }
  bool operator<(const Tag& o) const { return key() < o.key(); }
  bool operator==(const Tag& o) const { return key() == o.key(); }
};
const Tag ItemTag(0xFFFE, 0xE000), PixelData(0x7FE0, 0x0010);
struct PrivateTag : Tag { std::string owner; };
struct VL { U32 v = UNDEF; };
struct VR { int t = -1; };
struct TransferSyntax { int t = 0; };
struct PixelFormat { U16 spp = 1, ba = 8, bs = 8, hb = 7, pr = 0; };

enum VRType { AE, AS, AT, CS, DA, DS, DT, FD, FL, IS, LO, LT, OB, OD, OF, OL, OV, OW, PN, SH, SL, SQ, SS, ST, SV, TM, UC, UI, UL, UN, UR, US, UT, UV, VR_COUNT };
extern const char* const VRNames[VR_COUNT];
int VRFromName(const char* n);
bool VRBinary(int vr);      // OB, OW, UN and the other bulk VRs
int VRNumSize(int vr);      // byte size of a binary numeric VR, else 0
bool VRLong(int vr);        // explicit VR with a 4-byte length field
bool VRText(int vr);        // LT, ST, UT and UR: one value whose leading spaces count
enum TSType { ImplicitVRLittleEndian, ExplicitVRLittleEndian, JPEGBaselineProcess1, JPEGExtendedProcess2_4, JPEGLosslessProcess14, JPEGLosslessProcess14_1, JPEGLSLossless, JPEGLSNearLossless, JPEG2000Lossless, JPEG2000, TS_COUNT };
extern const char* const TSUIDs[TS_COUNT];
int TSFromUID(std::string uid);

struct Value : Object {
  virtual U32 GetLength() const = 0;
  virtual void SetLength(U32 l) = 0;
  virtual void Clear() = 0;
  virtual void Print(std::ostream& os, int indent) const = 0;
};
struct ByteValue;
struct SequenceOfItems;
struct SequenceOfFragments;

struct DataElement {
  Tag tag;
  int vr = -1;
  U32 vl = 0;
  SP<Value> value;
  virtual ~DataElement() {}
  void SetValue(Value* v);
  void SetBytes(const void* p, size_t n);
  ByteValue* bv() const;
  SequenceOfItems* sq() const;
  SequenceOfFragments* sf() const;
  std::string str() const;  // the value as text: trimmed string, or numbers or AT tags (ggggeeee) joined by backslashes
  void Print(std::ostream& os, int indent) const;
};

struct DataSet {
  std::map<Tag, DataElement> des;
  void Insert(const DataElement& de) { des[de.tag] = de; }
  const DataElement* Find(const Tag& t) const { auto i = des.find(t); return i == des.end() ? nullptr : &i->second; }
  DataElement* Find(const Tag& t) { auto i = des.find(t); return i == des.end() ? nullptr : &i->second; }
  std::string Str(const Tag& t) const { auto d = Find(t); return d ? d->str() : ""; }
  void Print(std::ostream& os, int indent) const { for (auto& d : des) d.second.Print(os, indent); }
};

struct Item : DataElement {
  DataSet nested;
  Item() { tag = ItemTag; vl = UNDEF; }
};
struct Fragment : DataElement {
  Fragment() { tag = ItemTag; }
};

struct ByteValue : Value {
  std::vector<char> b;
  U32 GetLength() const override { return b.size(); }
  void SetLength(U32 l) override { b.resize(l); }
  void Clear() override { b.clear(); }
  void Print(std::ostream& os, int) const override { os << b.size() << " bytes"; }
};
struct SequenceOfItems : Value {
  VL SequenceLengthField;
  std::deque<Item> Items;  // a deque: an item handed out stays in place while more are added
  U32 GetLength() const override { return SequenceLengthField.v; }
  void SetLength(U32 l) override { SequenceLengthField.v = l; }
  void Clear() override { Items.clear(); }
  void Print(std::ostream& os, int indent) const override;
};
struct SequenceOfFragments : Value {
  VL SequenceLengthField;
  Fragment Table;
  std::deque<Fragment> Fragments;  // the same for a fragment
  U32 GetLength() const override { return SequenceLengthField.v; }
  void SetLength(U32 l) override { SequenceLengthField.v = l; }
  void Clear() override { Table = Fragment(); Fragments.clear(); }
  void Print(std::ostream& os, int indent) const override;
  U32 ComputeByteLength() const;
};

// Observers: a subject hands each invoked event to the commands whose event accepts it.
struct Event : Object {
  virtual const char* GetEventName() const = 0;
  virtual bool CheckEvent(const Event* e) const = 0;
  virtual Event* MakeObject() const = 0;
};
#define EVENT(N, Base) struct N : Base { \
  const char* GetEventName() const override { return #N; } \
  bool CheckEvent(const Event* e) const override { return dynamic_cast<const N*>(e) != nullptr; } \
  Event* MakeObject() const override { return new N; } };
EVENT(AnyEvent, Event)
EVENT(StartEvent, AnyEvent)
EVENT(IterationEvent, AnyEvent)

struct Command : Object {
  void (*execute)(const Event*) = nullptr;  // the managed Command's Execute
  void Execute(const Event& e) { if (execute) execute(&e); }
};

struct Subject : Object {
  struct Observer { SP<Event> event; SP<Command> command; };
  std::map<U32, Observer> observers;
  U32 next = 0;
  U32 AddObserver(const Event& e, Command* c) { observers[next] = {SP<Event>(e.MakeObject()), SP<Command>(c)}; return next++; }
  Command* GetCommand(U32 t) const { auto i = observers.find(t); return i == observers.end() ? nullptr : i->second.command.get(); }
  bool HasObserver(const Event& e) const {
    for (auto& o : observers) if (o.second.event->CheckEvent(&e)) return true;
    return false;
  }
  void InvokeEvent(const Event& e) {
    auto copy = observers;
    for (auto& o : copy) if (o.second.event->CheckEvent(&e) && o.second.command.get()) o.second.command->Execute(e);
  }
};

// Image codecs: the shared state and the frame loop; each codec codes and decodes one frame.
struct ImageCodec : Object {
  U32 dims[3] = {0, 0, 1};  // columns, rows, frames
  PixelFormat pf;
  bool offsetTable = false;
  Subject* progress = nullptr;  // gets an IterationEvent after each frame
  virtual bool CanCode(int ts) const = 0;
  virtual bool CanDecode(int ts) const = 0;
  virtual bool EncodeFrame(const char* raw, std::string& out) = 0;
  virtual bool DecodeFrame(const std::string& in, std::vector<char>& out) = 0;  // follows the stream
  virtual bool ReadHeader(const std::string& in, int& ts) = 0;
  virtual ImageCodec* Clone() const = 0;
  size_t FrameSize() const { return (size_t)dims[0] * dims[1] * pf.spp * (pf.ba / 8); }
  // Sample k of raw frames, laid out by Bits Allocated and Pixel Representation.
  int Sample(const char* raw, size_t k) const {
    return pf.ba == 8 ? (pf.pr ? (int)((const int8_t*)raw)[k] : ((const uint8_t*)raw)[k])
                      : (pf.pr ? (int)((const int16_t*)raw)[k] : ((const uint16_t*)raw)[k]);
  }
  // The stream's format; samples keep the Bits Allocated set, where they hold the stored bits.
  void SetFormat(U32 w, U32 h, int spp, int bits, bool sgn) { dims[0] = w; dims[1] = h; pf = {(U16)spp, std::max<U16>(pf.ba, bits <= 8 ? 8 : 16), (U16)bits, (U16)(bits - 1), sgn}; }
  bool Code(const DataElement& in, DataElement& out);
  bool Decode(const DataElement& in, DataElement& out);
};
ImageCodec* NewCodec(int ts, bool decode);  // the codec that codes (or decodes) ts, or null

// The file name and value lists.
typedef std::vector<std::string> FilenamesType;
typedef std::set<std::string> ValuesType;

// Reading and writing DICOM streams and files.
bool ReadDataSet(std::istream& is, DataSet& ds, bool explicitVR, std::streamoff end = -1);
bool ReadFile(const std::string& fn, DataSet& meta, DataSet& ds, int& ts);
void WriteDataSet(std::ostream& os, const DataSet& ds, bool explicitVR);
bool WriteFile(const std::string& fn, const DataSet& ds, int ts);

// The exports that the smart pointers forward to their pointee.
#define U(...) __VA_ARGS__
#define FWD(SPN, T, R, N, P, A) EXPORT R SPN##_##N(SP<T>* s U P) { return T##_##N(s->get() U A); }
#define SMARTPTR(SPN, T) \
  EXPORT SP<T>* T##_New() { return new SP<T>(new T); } \
  EXPORT SP<T>* new_##SPN##__SWIG_0() { return new SP<T>(); } \
  EXPORT SP<T>* new_##SPN##__SWIG_1(SP<T>* p) { CHECK(p, "gdcm::SmartPointer< gdcm::" #T " > const &", nullptr) return new SP<T>(*p); } \
  EXPORT SP<T>* new_##SPN##__SWIG_2(T* p) { return new SP<T>(p); } \
  EXPORT void delete_##SPN(SP<T>* s) { delete s; } \
  EXPORT void delete_##T(T* p) { Unref(p); } \
  EXPORT T* SPN##___deref__(SP<T>* s) { return s->get(); } \
  EXPORT T* SPN##___ref__(SP<T>* s) { return s->get(); } \
  EXPORT T* SPN##_GetPointer(SP<T>* s) { return s->get(); } \
  EXPORT SP<T>* SPN##_New(SP<T>*) { return new SP<T>(new T); }
#define SUBJECT(SPN, T) \
  EXPORT U32 SPN##_AddObserver__SWIG_0(SP<T>* s, Event* e, Command* c) { CHECK(e, "gdcm::Event const &", 0) return (*s)->AddObserver(*e, c); } \
  EXPORT Command* SPN##_GetCommand(SP<T>* s, U32 t) { return (*s)->GetCommand(t); } \
  EXPORT void SPN##_InvokeEvent__SWIG_0(SP<T>* s, Event* e) { CHECK(e, "gdcm::Event const &", ) (*s)->InvokeEvent(*e); } \
  EXPORT void SPN##_RemoveObserver(SP<T>* s, U32 t) { (*s)->observers.erase(t); } \
  EXPORT void SPN##_RemoveAllObservers(SP<T>* s) { (*s)->observers.clear(); } \
  EXPORT B SPN##_HasObserver(SP<T>* s, Event* e) { CHECK(e, "gdcm::Event const &", 0) return (*s)->HasObserver(*e); }
