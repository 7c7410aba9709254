// Stand-in for the native DICOM library that the C# binding calls: the data model, sequences of
// items and of fragments, smart pointers, events and commands, native streams, error reporting.
#include "gdcm.h"
#include <algorithm>
#include <cstdio>

static void (*argumentNull)(const char*) = nullptr;
EXPORT void SWIGRegisterArgumentNullCallback_gdcm(void (*cb)(const char*)) { argumentNull = cb; }
void NullRef(const char* type) { if (argumentNull) argumentNull(type); }

char* Dup(const std::string& s) {
  char* r = (char*)malloc(s.size() + 1);
  memcpy(r, s.c_str(), s.size() + 1);
  return r;
}

const char* const VRNames[VR_COUNT] = {"AE", "AS", "AT", "CS", "DA", "DS", "DT", "FD", "FL", "IS", "LO", "LT", "OB", "OD", "OF", "OL", "OV", "OW", "PN", "SH", "SL", "SQ", "SS", "ST", "SV", "TM", "UC", "UI", "UL", "UN", "UR", "US", "UT", "UV"};
int VRFromName(const char* n) {
  for (int i = 0; i < VR_COUNT; ++i) if (!strncmp(VRNames[i], n, 2)) return i;
  return -1;
}
bool VRBinary(int vr) { return vr == OB || vr == OD || vr == OF || vr == OL || vr == OV || vr == OW || vr == UN; }
int VRNumSize(int vr) {
  switch (vr) {
    case US: case SS: return 2;
    case UL: case SL: case FL: return 4;
    case FD: case SV: case UV: return 8;
    default: return 0;
  }
}
bool VRLong(int vr) { return VRBinary(vr) || vr == SQ || vr == SV || vr == UC || vr == UR || vr == UT || vr == UV || vr < 0; }
bool VRText(int vr) { return vr == LT || vr == ST || vr == UT || vr == UR; }

const char* const TSUIDs[TS_COUNT] = {"1.2.840.10008.1.2", "1.2.840.10008.1.2.1", "1.2.840.10008.1.2.4.50", "1.2.840.10008.1.2.4.51", "1.2.840.10008.1.2.4.57", "1.2.840.10008.1.2.4.70", "1.2.840.10008.1.2.4.80", "1.2.840.10008.1.2.4.81", "1.2.840.10008.1.2.4.90", "1.2.840.10008.1.2.4.91"};
int TSFromUID(std::string uid) {
  while (!uid.empty() && (uid.back() == '\0' || uid.back() == ' ')) uid.pop_back();
  for (int i = 0; i < TS_COUNT; ++i) if (uid == TSUIDs[i]) return i;
  return -1;
}

void DataElement::SetValue(Value* v) { value = SP<Value>(v); vl = v ? v->GetLength() : 0; }
void DataElement::SetBytes(const void* p, size_t n) {
  ByteValue* b = new ByteValue;
  b->b.assign((const char*)p, (const char*)p + n);
  SetValue(b);
}
ByteValue* DataElement::bv() const { return dynamic_cast<ByteValue*>(value.get()); }
SequenceOfItems* DataElement::sq() const { return dynamic_cast<SequenceOfItems*>(value.get()); }
SequenceOfFragments* DataElement::sf() const { return dynamic_cast<SequenceOfFragments*>(value.get()); }

std::string DataElement::str() const {
  ByteValue* b = bv();
  if (!b) return "";
  int n = vr == AT ? 4 : VRNumSize(vr);
  if (n) {
    std::ostringstream os;
    os.precision(17);
    for (size_t i = 0; i + n <= b->b.size(); i += n) {
      const char* p = &b->b[i];
      if (i) os << '\\';
      switch (vr) {
        case AT: { char t[9]; snprintf(t, sizeof t, "%04X%04X", *(const uint16_t*)p, *(const uint16_t*)(p + 2)); os << t; break; }
        case US: os << *(const uint16_t*)p; break;
        case SS: os << *(const int16_t*)p; break;
        case UL: os << *(const uint32_t*)p; break;
        case SL: os << *(const int32_t*)p; break;
        case FL: os << *(const float*)p; break;
        case FD: os << *(const double*)p; break;
        case SV: os << *(const int64_t*)p; break;
        default: os << *(const uint64_t*)p; break;
      }
    }
    return os.str();
  }
  std::string s(b->b.begin(), b->b.end());
  size_t e = s.find_last_not_of(std::string(" \0", 2));
  s.erase(e == std::string::npos ? 0 : e + 1);
  return VRText(vr) ? s : s.erase(0, std::min(s.find_first_not_of(' '), s.size()));
}

void DataElement::Print(std::ostream& os, int indent) const {
  char h[32];
  snprintf(h, sizeof h, "(%04x,%04x) %s ", tag.g, tag.e, vr >= 0 ? VRNames[vr] : "??");
  os << std::string(indent, ' ') << h;
  if (vl == UNDEF) os << "#undefined"; else os << '#' << vl;
  if (sq() || sf()) { os << '\n'; value->Print(os, indent + 2); return; }
  if (bv() && (VRBinary(vr) || vr < 0)) { os << " ("; bv()->Print(os, 0); os << ')'; }
  else if (bv()) os << " [" << str() << ']';
  os << '\n';
}

void SequenceOfItems::Print(std::ostream& os, int indent) const {
  for (size_t i = 0; i < Items.size(); ++i) {
    os << std::string(indent, ' ') << "Item " << i + 1 << ' ';
    if (Items[i].vl == UNDEF) os << "#undefined\n"; else os << '#' << Items[i].vl << '\n';
    Items[i].nested.Print(os, indent + 2);
  }
}

void SequenceOfFragments::Print(std::ostream& os, int indent) const {
  os << std::string(indent, ' ') << "Table #" << (Table.bv() ? Table.bv()->GetLength() : 0) << '\n';
  for (size_t i = 0; i < Fragments.size(); ++i)
    os << std::string(indent, ' ') << "Fragment " << i << " #" << (Fragments[i].bv() ? Fragments[i].bv()->GetLength() : 0) << '\n';
}

U32 SequenceOfFragments::ComputeByteLength() const {
  U32 n = 0;
  for (auto& f : Fragments) n += f.bv() ? f.bv()->GetLength() : 0;
  return n;
}

template<class T> static char* ToString(const T* o) {
  std::ostringstream os;
  o->Print(os, 0);
  return Dup(os.str());
}

// Native streams for the C# callers.
EXPORT std::ostream* new_OutputStream() { return new std::ostringstream; }
EXPORT U32 OutputStream_Size(std::ostream* os) { return static_cast<std::ostringstream*>(os)->str().size(); }
EXPORT void OutputStream_Copy(std::ostream* os, char* buf) { std::string s = static_cast<std::ostringstream*>(os)->str(); memcpy(buf, s.data(), s.size()); }
EXPORT void delete_OutputStream(std::ostream* os) { delete os; }
EXPORT std::istream* new_InputStream(const char* data, U32 n) { return new std::istringstream(std::string(data, n)); }
EXPORT void delete_InputStream(std::istream* is) { delete is; }

// Tag, VL, VR, TransferSyntax, PixelFormat.
EXPORT Tag* new_Tag(U16 g, U16 e) { return new Tag(g, e); }
EXPORT void delete_Tag(Tag* t) { delete t; }
EXPORT PrivateTag* new_PrivateTag(U16 g, U16 e, const char* owner) { PrivateTag* t = new PrivateTag; t->g = g; t->e = e; t->owner = owner ? owner : ""; return t; }
EXPORT void delete_PrivateTag(PrivateTag* t) { delete t; }
EXPORT Tag* PrivateTag_SWIGUpcast(PrivateTag* t) { return t; }
EXPORT VL* new_VL(U32 v) { return new VL{v}; }
EXPORT void delete_VL(VL* l) { delete l; }
EXPORT U32 VL_GetValueLength(VL* l) { return l->v; }
EXPORT VR* new_VR(int t) { return new VR{t}; }
EXPORT void delete_VR(VR* v) { delete v; }
EXPORT TransferSyntax* new_TransferSyntax(int t) { return new TransferSyntax{t}; }
EXPORT void delete_TransferSyntax(TransferSyntax* t) { delete t; }
EXPORT int TransferSyntax_GetTSType(TransferSyntax* t) { return t->t; }
EXPORT PixelFormat* new_PixelFormat(U16 spp, U16 ba, U16 bs, U16 hb, U16 pr) { return new PixelFormat{spp, ba, bs, hb, pr}; }
EXPORT void delete_PixelFormat(PixelFormat* p) { delete p; }

// Values, data elements, data sets, items, fragments.
EXPORT void delete_Value(Value* v) { Unref(v); }
EXPORT VL* Value_GetLength(Value* v) { return new VL{v->GetLength()}; }
EXPORT void Value_SetLength(Value* v, VL* l) { CHECK(l, "gdcm::VL", ) v->SetLength(l->v); }
EXPORT void Value_Clear(Value* v) { v->Clear(); }
EXPORT void Value_Print(Value* v, std::ostream* os) { CHECK(os, "std::ostream &", ) v->Print(*os, 0); }
EXPORT void delete_ByteValue(ByteValue* v) { Unref(v); }
EXPORT Value* ByteValue_SWIGUpcast(ByteValue* v) { return v; }
EXPORT B ByteValue_GetBuffer(ByteValue* v, char* buf, U32 n) {
  if (n > v->b.size()) return 0;
  memcpy(buf, v->b.data(), n);
  return 1;
}

EXPORT DataElement* new_DataElement(Tag* t) { CHECK(t, "gdcm::Tag const &", nullptr) DataElement* d = new DataElement; d->tag = *t; return d; }
EXPORT void delete_DataElement(DataElement* d) { delete d; }
EXPORT void DataElement_SetVR(DataElement* d, VR* vr) { CHECK(vr, "gdcm::VR const &", ) d->vr = vr->t; }
EXPORT void DataElement_SetByteValue(DataElement* d, const char* p, VL* l) { CHECK(l, "gdcm::VL", ) d->SetBytes(p, p ? l->v : 0); }
EXPORT ByteValue* DataElement_GetByteValue(DataElement* d) { return d->bv(); }
EXPORT void DataElement_SetValue(DataElement* d, Value* v) { CHECK(v, "gdcm::Value const &", ) d->SetValue(v); }
EXPORT SequenceOfFragments* DataElement_GetSequenceOfFragments(DataElement* d) { return d->sf(); }

EXPORT DataSet* new_DataSet() { return new DataSet; }
EXPORT void delete_DataSet(DataSet* ds) { delete ds; }
EXPORT void DataSet_Insert(DataSet* ds, DataElement* d) { CHECK(d, "gdcm::DataElement const &", ) ds->Insert(*d); }
EXPORT B DataSet_FindDataElement(DataSet* ds, Tag* t) { CHECK(t, "gdcm::Tag const &", 0) return ds->Find(*t) != nullptr; }
EXPORT DataElement* DataSet_GetDataElement(DataSet* ds, Tag* t) { CHECK(t, "gdcm::Tag const &", nullptr) return ds->Find(*t); }

EXPORT Item* new_Item() { return new Item; }
EXPORT void delete_Item(Item* i) { delete i; }
EXPORT DataElement* Item_SWIGUpcast(Item* i) { return i; }
EXPORT void Item_InsertDataElement(Item* i, DataElement* d) { CHECK(d, "gdcm::DataElement const &", ) i->nested.Insert(*d); }
EXPORT DataElement* Item_GetDataElement(Item* i, Tag* t) { CHECK(t, "gdcm::Tag const &", nullptr) return i->nested.Find(*t); }
EXPORT Fragment* new_Fragment() { return new Fragment; }
EXPORT void delete_Fragment(Fragment* f) { delete f; }
EXPORT DataElement* Fragment_SWIGUpcast(Fragment* f) { return f; }

// Sequence of items.
EXPORT SequenceOfItems* new_SequenceOfItems() { return Own(new SequenceOfItems); }
EXPORT Value* SequenceOfItems_SWIGUpcast(SequenceOfItems* s) { return s; }
EXPORT void* SequenceOfItems_Begin__SWIG_0(SequenceOfItems* s) { return new std::deque<Item>::iterator(s->Items.begin()); }
EXPORT void* SequenceOfItems_End__SWIG_0(SequenceOfItems* s) { return new std::deque<Item>::iterator(s->Items.end()); }
EXPORT VL* SequenceOfItems_GetLength(SequenceOfItems* s) { return new VL(s->SequenceLengthField); }
EXPORT void SequenceOfItems_SetLength(SequenceOfItems* s, VL* l) { CHECK(l, "gdcm::VL", ) s->SequenceLengthField = *l; }
EXPORT void SequenceOfItems_SetLengthToUndefined(SequenceOfItems* s) { s->SequenceLengthField.v = UNDEF; }
EXPORT B SequenceOfItems_IsUndefinedLength(SequenceOfItems* s) { return s->SequenceLengthField.v == UNDEF; }
EXPORT void SequenceOfItems_Clear(SequenceOfItems* s) { s->Clear(); }
EXPORT void SequenceOfItems_AddItem(SequenceOfItems* s, Item* i) { CHECK(i, "gdcm::Item const &", ) s->Items.push_back(*i); }
EXPORT Item* SequenceOfItems_AddNewUndefinedLengthItem(SequenceOfItems* s) { s->Items.emplace_back(); return &s->Items.back(); }
EXPORT B SequenceOfItems_RemoveItemByIndex(SequenceOfItems* s, U32 i) {
  if (i < 1 || i > s->Items.size()) return 0;
  s->Items.erase(s->Items.begin() + (i - 1));
  return 1;
}
EXPORT B SequenceOfItems_IsEmpty(SequenceOfItems* s) { return s->Items.empty(); }
EXPORT U32 SequenceOfItems_GetNumberOfItems(SequenceOfItems* s) { return s->Items.size(); }
EXPORT void SequenceOfItems_SetNumberOfItems(SequenceOfItems* s, U32 n) { s->Items.resize(n); }
EXPORT Item* SequenceOfItems_GetItem__SWIG_0(SequenceOfItems* s, U32 i) { return i >= 1 && i <= s->Items.size() ? &s->Items[i - 1] : nullptr; }
EXPORT void SequenceOfItems_Print(SequenceOfItems* s, std::ostream* os) { CHECK(os, "std::ostream &", ) s->Print(*os, 0); }
EXPORT B SequenceOfItems_FindDataElement(SequenceOfItems* s, Tag* t) {
  CHECK(t, "gdcm::Tag const &", 0)
  for (auto& i : s->Items) if (i.nested.Find(*t)) return 1;
  return 0;
}
EXPORT VL* SequenceOfItems_SequenceLengthField_get(SequenceOfItems* s) { return &s->SequenceLengthField; }
EXPORT void SequenceOfItems_SequenceLengthField_set(SequenceOfItems* s, VL* l) { if (l) s->SequenceLengthField = *l; }
EXPORT std::deque<Item>* SequenceOfItems_Items_get(SequenceOfItems* s) { return &s->Items; }
EXPORT void SequenceOfItems_Items_set(SequenceOfItems* s, std::deque<Item>* v) { if (v) s->Items = *v; }
EXPORT char* SequenceOfItems_toString(SequenceOfItems* s) { return ToString(s); }

SMARTPTR(SmartPtrSQ, SequenceOfItems)
#define SQF(R, N, P, A) FWD(SmartPtrSQ, SequenceOfItems, R, N, P, A)
SQF(void*, Begin__SWIG_0, (), ()) SQF(void*, End__SWIG_0, (), ()) SQF(VL*, GetLength, (), ())
SQF(void, SetLength, (, VL* l), (, l)) SQF(void, SetLengthToUndefined, (), ()) SQF(B, IsUndefinedLength, (), ())
SQF(void, Clear, (), ()) SQF(void, AddItem, (, Item* i), (, i)) SQF(Item*, AddNewUndefinedLengthItem, (), ())
SQF(B, RemoveItemByIndex, (, U32 i), (, i)) SQF(B, IsEmpty, (), ()) SQF(U32, GetNumberOfItems, (), ())
SQF(void, SetNumberOfItems, (, U32 n), (, n)) SQF(Item*, GetItem__SWIG_0, (, U32 i), (, i))
SQF(void, Print, (, std::ostream* os), (, os)) SQF(B, FindDataElement, (, Tag* t), (, t))
SQF(VL*, SequenceLengthField_get, (), ()) SQF(void, SequenceLengthField_set, (, VL* l), (, l))
SQF(std::deque<Item>*, Items_get, (), ()) SQF(void, Items_set, (, std::deque<Item>* v), (, v)) SQF(char*, toString, (), ())

// Sequence of fragments.
EXPORT SequenceOfFragments* new_SequenceOfFragments() { return Own(new SequenceOfFragments); }
EXPORT Value* SequenceOfFragments_SWIGUpcast(SequenceOfFragments* s) { return s; }
EXPORT void* SequenceOfFragments_Begin__SWIG_0(SequenceOfFragments* s) { return new std::deque<Fragment>::iterator(s->Fragments.begin()); }
EXPORT void* SequenceOfFragments_End__SWIG_0(SequenceOfFragments* s) { return new std::deque<Fragment>::iterator(s->Fragments.end()); }
EXPORT VL* SequenceOfFragments_GetLength(SequenceOfFragments* s) { return new VL(s->SequenceLengthField); }
EXPORT void SequenceOfFragments_SetLength(SequenceOfFragments* s, VL* l) { CHECK(l, "gdcm::VL", ) s->SequenceLengthField = *l; }
EXPORT void SequenceOfFragments_Clear(SequenceOfFragments* s) { s->Clear(); }
EXPORT void SequenceOfFragments_AddFragment(SequenceOfFragments* s, Fragment* f) { CHECK(f, "gdcm::Fragment const &", ) s->Fragments.push_back(*f); }
EXPORT U32 SequenceOfFragments_ComputeByteLength(SequenceOfFragments* s) { return s->ComputeByteLength(); }
EXPORT VL* SequenceOfFragments_ComputeLength(SequenceOfFragments* s) {
  // The table, each fragment and the delimiter, each with its 8-byte header.
  U32 n = (s->Table.bv() ? s->Table.bv()->GetLength() : 0) + s->ComputeByteLength() + 8 * (s->Fragments.size() + 2);
  return new VL{n};
}
EXPORT B SequenceOfFragments_GetBuffer(SequenceOfFragments* s, char* buf, U32 n) {
  if (n < s->ComputeByteLength()) return 0;
  for (auto& f : s->Fragments) if (f.bv()) { memcpy(buf, f.bv()->b.data(), f.bv()->b.size()); buf += f.bv()->b.size(); }
  return 1;
}
EXPORT B SequenceOfFragments_GetFragBuffer(SequenceOfFragments* s, U32 i, char* buf, unsigned long* n) {
  CHECK(n, "unsigned long &", 0)
  if (i >= s->Fragments.size()) return 0;
  ByteValue* b = s->Fragments[i].bv();
  *n = b ? b->b.size() : 0;
  if (*n) memcpy(buf, b->b.data(), *n);
  return 1;
}
EXPORT U32 SequenceOfFragments_GetNumberOfFragments(SequenceOfFragments* s) { return s->Fragments.size(); }
EXPORT Fragment* SequenceOfFragments_GetFragment(SequenceOfFragments* s, U32 i) { return i < s->Fragments.size() ? &s->Fragments[i] : nullptr; }
EXPORT B SequenceOfFragments_WriteBuffer(SequenceOfFragments* s, std::ostream* os) {
  CHECK(os, "std::ostream &", 0)
  for (auto& f : s->Fragments) if (f.bv()) os->write(f.bv()->b.data(), f.bv()->b.size());
  return bool(*os);
}
EXPORT Fragment* SequenceOfFragments_GetTable__SWIG_0(SequenceOfFragments* s) { return &s->Table; }
EXPORT void SequenceOfFragments_Print(SequenceOfFragments* s, std::ostream* os) { CHECK(os, "std::ostream &", ) s->Print(*os, 0); }
EXPORT char* SequenceOfFragments_toString(SequenceOfFragments* s) { return ToString(s); }

SMARTPTR(SmartPtrFrag, SequenceOfFragments)
#define SFF(R, N, P, A) FWD(SmartPtrFrag, SequenceOfFragments, R, N, P, A)
SFF(void*, Begin__SWIG_0, (), ()) SFF(void*, End__SWIG_0, (), ()) SFF(VL*, GetLength, (), ())
SFF(void, SetLength, (, VL* l), (, l)) SFF(void, Clear, (), ()) SFF(void, AddFragment, (, Fragment* f), (, f))
SFF(U32, ComputeByteLength, (), ()) SFF(VL*, ComputeLength, (), ()) SFF(B, GetBuffer, (, char* b, U32 n), (, b, n))
SFF(B, GetFragBuffer, (, U32 i, char* b, unsigned long* n), (, i, b, n)) SFF(U32, GetNumberOfFragments, (), ())
SFF(Fragment*, GetFragment, (, U32 i), (, i)) SFF(B, WriteBuffer, (, std::ostream* os), (, os))
SFF(Fragment*, GetTable__SWIG_0, (), ()) SFF(void, Print, (, std::ostream* os), (, os)) SFF(char*, toString, (), ())

// Events and commands.
#define EVENT_METHODS(N) \
  EXPORT void delete_##N(N* e) { Unref(e); } \
  EXPORT char* N##_GetEventName(N* e) { return Dup(e->GetEventName()); } \
  EXPORT B N##_CheckEvent(N* e, Event* o) { return e->CheckEvent(o); } \
  EXPORT Event* N##_MakeObject(N* e) { return e->MakeObject(); }
#define EVENT_EXPORTS(N, Base) EVENT_METHODS(N) \
  EXPORT Base* N##_SWIGUpcast(N* e) { return e; } \
  EXPORT N* new_##N() { return Own(new N); }
EVENT_METHODS(Event)
EVENT_EXPORTS(AnyEvent, Event)
EVENT_EXPORTS(StartEvent, AnyEvent)
EVENT_EXPORTS(IterationEvent, AnyEvent)
EXPORT Command* new_Command() { return Own(new Command); }
EXPORT void delete_Command(Command* c) { Unref(c); }
EXPORT void Command_director_connect(Command* c, void (*execute)(const Event*)) { c->execute = execute; }

// File name and value lists.
EXPORT FilenamesType* new_FilenamesType() { return new FilenamesType; }
EXPORT void delete_FilenamesType(FilenamesType* f) { delete f; }
EXPORT void FilenamesType_Add(FilenamesType* f, const char* s) { f->push_back(s ? s : ""); }
EXPORT int FilenamesType_size(FilenamesType* f) { return f->size(); }
EXPORT char* FilenamesType_getitem(FilenamesType* f, int i) { return Dup((*f)[i]); }
EXPORT void delete_ValuesType(ValuesType* v) { delete v; }
EXPORT int ValuesType_size(ValuesType* v) { return v->size(); }
EXPORT B ValuesType_Contains(ValuesType* v, const char* s) { return s && v->count(s); }
