// Stand-in for the native DICOM library that the C# binding calls: FileChangeTransferSyntax,
// which transcodes a DICOM file, and FileStreamer, which streams elements into a template.
#include "gdcm.h"
#include <algorithm>

static U32 Number(const DataSet& ds, U16 e, U32 otherwise) {
  std::string s = ds.Str(Tag(0x0028, e));
  return s.empty() ? otherwise : strtoul(s.c_str(), nullptr, 10);
}

// Gives a codec the image attributes of the data set.
static void SetImage(ImageCodec* c, const DataSet& ds) {
  c->dims[0] = Number(ds, 0x0011, 0);
  c->dims[1] = Number(ds, 0x0010, 0);
  c->dims[2] = Number(ds, 0x0008, 1);
  U16 ba = Number(ds, 0x0100, 8), bs = Number(ds, 0x0101, ba);
  c->pf = {(U16)Number(ds, 0x0002, 1), ba, bs, (U16)Number(ds, 0x0102, bs - 1), (U16)Number(ds, 0x0103, 0)};
}

struct FileChangeTransferSyntax : Subject {
  std::string input, output;
  int ts = -1;
  SP<ImageCodec> codec;  // codes the output syntax
  // Codes native Pixel Data, or decodes an encapsulated one first, as the output syntax asks.
  bool Transcode(DataElement& px, int from, const DataSet& ds) {
    bool encapsulated = from > ExplicitVRLittleEndian, coded = ts > ExplicitVRLittleEndian;
    if (from == ts || (!encapsulated && !coded)) return true;
    if (encapsulated) {
      SP<ImageCodec> decoder(NewCodec(from, true));
      if (!decoder.get()) return false;
      SetImage(decoder.get(), ds);
      decoder->progress = coded ? nullptr : this;
      if (!decoder->Decode(px, px)) return false;
    }
    if (!coded) return true;
    if (!codec.get()) return false;
    SetImage(codec.get(), ds);
    codec->progress = this;
    bool ok = codec->Code(px, px);
    codec->progress = nullptr;
    return ok;
  }
  bool Change() {
    InvokeEvent(StartEvent());
    DataSet meta, ds;
    int from;
    if (ts < 0 || !ReadFile(input, meta, ds, from)) return false;
    DataElement* px = ds.Find(PixelData);
    if (px && !Transcode(*px, from, ds)) return false;
    return WriteFile(output, ds, ts);
  }
};

SMARTPTR(SmartPtrFCTS, FileChangeTransferSyntax)
SUBJECT(SmartPtrFCTS, FileChangeTransferSyntax)
typedef SP<FileChangeTransferSyntax> C;
EXPORT void SmartPtrFCTS_SetInputFileName(C* c, const char* fn) { (*c)->input = fn ? fn : ""; }
EXPORT void SmartPtrFCTS_SetOutputFileName(C* c, const char* fn) { (*c)->output = fn ? fn : ""; }
EXPORT B SmartPtrFCTS_Change(C* c) { return (*c)->Change(); }
EXPORT void SmartPtrFCTS_SetTransferSyntax(C* c, TransferSyntax* ts) {
  CHECK(ts, "gdcm::TransferSyntax const &", )
  (*c)->ts = ts->t;
  (*c)->codec = SP<ImageCodec>(NewCodec(ts->t, false));
}
EXPORT ImageCodec* SmartPtrFCTS_GetCodec(C* c) { return (*c)->codec.get(); }
EXPORT void SmartPtrFCTS_Print(C* c, std::ostream* os) {
  CHECK(os, "std::ostream &", )
  *os << "Input: " << (*c)->input << "\nOutput: " << (*c)->output << "\nTransferSyntax: " << ((*c)->ts < 0 ? "" : TSUIDs[(*c)->ts]) << '\n';
}

struct FileStreamer : Subject {
  std::string templateName, output;
  bool checkTemplate = false, loaded = false;
  DataSet ds;
  int ts = ExplicitVRLittleEndian;
  DataElement current;           // the element being streamed
  U32 maxSize = 0xFFFFFFFE;      // the group calls: bytes per element at most
  U16 next = 0;                  // the group calls: the next element number
  bool Load() {
    if (loaded) return true;
    DataSet meta;
    if (!ReadFile(templateName, meta, ds, ts)) {
      if (checkTemplate) return false;
      ds = DataSet();
      ts = ExplicitVRLittleEndian;
    }
    return loaded = true;
  }
  bool Start(const Tag& t) {
    if (!Load()) return false;
    current = DataElement();
    current.tag = t;
    const DataElement* known = ds.Find(t);
    current.vr = known ? known->vr : OB;
    current.SetBytes("", 0);
    InvokeEvent(StartEvent());
    return true;
  }
  bool Append(const char* p, U32 n) {
    if (!current.bv()) return false;
    current.bv()->b.insert(current.bv()->b.end(), p, p + n);
    InvokeEvent(IterationEvent());
    return true;
  }
  void Flush() {
    std::vector<char>& b = current.bv()->b;
    if (b.size() & 1) b.push_back(0);
    current.vl = b.size();
    ds.Insert(current);
  }
  bool Write() {
    current.value = SP<Value>();
    return WriteFile(output, ds, ts);
  }
  // Streams into a private block: the creator (g,00xx) holds the owner, elements are (g,xxee).
  bool StartGroup(const PrivateTag& pt, U32 max, uint8_t startoffset) {
    if ((pt.e & 0xFF) + startoffset > 0xFF || !Load()) return false;  // the block ends at (g,xxFF)
    U16 block = 0x10;
    while (block < 0xFF && ds.Find(Tag(pt.g, block)) && ds.Str(Tag(pt.g, block)) != pt.owner) ++block;
    DataElement creator;
    creator.tag = Tag(pt.g, block);
    creator.vr = LO;
    creator.SetBytes(pt.owner.data(), pt.owner.size());
    ds.Insert(creator);
    maxSize = std::max<U32>(max & ~1u, 2);
    next = block << 8 | (U16)((pt.e & 0xFF) + startoffset);
    return Start(Tag(pt.g, next));
  }
  bool AppendGroup(const char* p, U32 n) {
    if (!current.bv()) return false;
    for (U32 room; n; p += room, n -= room) {
      if (current.bv()->b.size() == maxSize) {
        if ((next & 0xFF) == 0xFF) return false;
        Flush();
        current.tag.e = ++next;
        current.SetBytes("", 0);
      }
      room = std::min<U32>(n, maxSize - current.bv()->b.size());
      current.bv()->b.insert(current.bv()->b.end(), p, p + room);
    }
    InvokeEvent(IterationEvent());
    return true;
  }
};

SMARTPTR(SmartPtrFStreamer, FileStreamer)
SUBJECT(SmartPtrFStreamer, FileStreamer)
typedef SP<FileStreamer> F;
#define TAG(t, r) CHECK(t, "gdcm::Tag const &", r)
#define PRIVATE(t) CHECK(t, "gdcm::PrivateTag const &", 0)
EXPORT void SmartPtrFStreamer_SetTemplateFileName(F* f, const char* fn) { (*f)->templateName = fn ? fn : ""; (*f)->loaded = false; }
EXPORT void SmartPtrFStreamer_CheckTemplateFileName(F* f, B check) { (*f)->checkTemplate = check; }
EXPORT void SmartPtrFStreamer_SetOutputFileName(F* f, const char* fn) { (*f)->output = fn ? fn : ""; }
EXPORT B SmartPtrFStreamer_CheckDataElement(F* f, Tag* t) { TAG(t, 0) return !(*f)->Load() || !(*f)->ds.Find(*t); }
EXPORT B SmartPtrFStreamer_StartDataElement(F* f, Tag* t) { TAG(t, 0) return (*f)->Start(*t); }
EXPORT B SmartPtrFStreamer_AppendToDataElement(F* f, Tag* t, const char* p, U32 n) { TAG(t, 0) return *t == (*f)->current.tag && (*f)->Append(p, n); }
EXPORT B SmartPtrFStreamer_StopDataElement(F* f, Tag* t) {
  TAG(t, 0)
  if (!(*t == (*f)->current.tag) || !(*f)->current.bv()) return 0;
  (*f)->Flush();
  return (*f)->Write();
}
EXPORT B SmartPtrFStreamer_ReserveDataElement(F*, U32) { return 1; }
EXPORT B SmartPtrFStreamer_StartGroupDataElement__SWIG_0(F* f, PrivateTag* pt, U32 max, uint8_t offset) { PRIVATE(pt) return (*f)->StartGroup(*pt, max, offset); }
EXPORT B SmartPtrFStreamer_StartGroupDataElement__SWIG_1(F* f, PrivateTag* pt, U32 max) { PRIVATE(pt) return (*f)->StartGroup(*pt, max, 0); }
EXPORT B SmartPtrFStreamer_StartGroupDataElement__SWIG_2(F* f, PrivateTag* pt) { PRIVATE(pt) return (*f)->StartGroup(*pt, 0xFFFFFFFE, 0); }
EXPORT B SmartPtrFStreamer_AppendToGroupDataElement(F* f, PrivateTag* pt, const char* p, U32 n) { PRIVATE(pt) return (*f)->AppendGroup(p, n); }
EXPORT B SmartPtrFStreamer_StopGroupDataElement(F* f, PrivateTag* pt) {
  PRIVATE(pt)
  if (!(*f)->current.bv()) return 0;
  if (!(*f)->current.bv()->b.empty()) (*f)->Flush();
  return (*f)->Write();
}
EXPORT B SmartPtrFStreamer_ReserveGroupDataElement(F*, U16) { return 1; }
EXPORT void SmartPtrFStreamer_Print(F* f, std::ostream* os) {
  CHECK(os, "std::ostream &", )
  *os << "Template: " << (*f)->templateName << "\nOutput: " << (*f)->output << '\n';
}
