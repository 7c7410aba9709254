// Stand-in for the native DICOM library that the C# binding calls: reading and writing DICOM
// data sets (Implicit and Explicit VR Little Endian, encapsulated Pixel Data) and Part 10 files.
#include "gdcm.h"
#include <cctype>
#include <fstream>

// The VRs of the attributes that an Implicit VR data set may hold without saying them.
static const char Dictionary[] =
  "00020001OB00020002UI00020003UI00020010UI00020012UI00020013SH00080005CS00080008CS00080016UI"
  "00080018UI00080020DA00080030TM00080050SH00080060CS00080070LO00081030LO0008103ELO00081115SQ"
  "00081150UI00100010PN00100020LO00100030DA00100040CS00101000LO0020000DUI0020000EUI00200010SH"
  "00200011IS00200013IS00280002US00280004CS00280006US00280008IS00280010US00280011US00280100US"
  "00280101US00280102US00280103US7FE00010OW";

static int ImplicitVR(const Tag& t) {
  if (t.e == 0) return UL;
  if (t.g & 1 && t.e >= 0x10 && t.e <= 0xFF) return LO;  // private creator
  char key[9];
  snprintf(key, sizeof key, "%04X%04X", t.g, t.e);
  for (const char* p = Dictionary; *p; p += 10) if (!strncmp(p, key, 8)) return VRFromName(p + 8);
  return UN;
}

static U32 Read(std::istream& is, int n) { U32 v = 0; is.read((char*)&v, n); return v; }
static void Write(std::ostream& os, U32 v, int n) { os.write((const char*)&v, n); }
static const Tag ItemEnd(0xFFFE, 0xE00D);

// Reads one element; 1 when read, 0 at an item or sequence delimiter, -1 on a broken stream.
static int ReadElement(std::istream& is, DataElement& de, bool explicitVR) {
  de.tag.g = Read(is, 2);
  de.tag.e = Read(is, 2);
  if (!is) return -1;
  if (de.tag.g == 0xFFFE) {
    de.vl = Read(is, 4);
    return de.tag == ItemTag ? 1 : 0;
  }
  if (explicitVR) {
    char vr[3] = {0};
    is.read(vr, 2);
    de.vr = VRFromName(vr);
    if (de.vr < 0) return -1;
    de.vl = VRLong(de.vr) ? (Read(is, 2), Read(is, 4)) : Read(is, 2);
  } else {
    de.vr = ImplicitVR(de.tag);
    de.vl = Read(is, 4);
  }
  if (!is) return -1;
  if (de.vl == UNDEF && de.tag == PixelData) {
    SequenceOfFragments* sf = new SequenceOfFragments;
    de.SetValue(sf);
    de.vl = UNDEF;
    DataElement f;
    for (bool table = true; ReadElement(is, f, explicitVR) == 1 && f.vl != UNDEF; table = false) {
      Fragment& to = table ? sf->Table : (sf->Fragments.emplace_back(), sf->Fragments.back());
      std::string b(f.vl, '\0');
      is.read(&b[0], f.vl);
      to.SetBytes(b.data(), b.size());
    }
    return is ? 1 : -1;
  }
  if (de.vr == SQ || de.vl == UNDEF) {
    explicitVR = explicitVR && de.vr != UN;  // an undefined-length UN holds Implicit VR (PS3.5 6.2.2)
    SequenceOfItems* sq = new SequenceOfItems;
    U32 length = de.vl;
    de.SetValue(sq);
    de.vl = sq->SequenceLengthField.v = length;
    std::streamoff end = length == UNDEF ? -1 : (std::streamoff)is.tellg() + length;
    Item item;
    while ((end < 0 || is.tellg() < end) && ReadElement(is, item, explicitVR) == 1) {
      sq->Items.push_back(item);
      Item& i = sq->Items.back();
      if (!ReadDataSet(is, i.nested, explicitVR, i.vl == UNDEF ? -1 : (std::streamoff)is.tellg() + i.vl)) return -1;
    }
    return is ? 1 : -1;
  }
  std::string b(de.vl, '\0');
  is.read(&b[0], de.vl);
  de.SetBytes(b.data(), b.size());
  return is ? 1 : -1;
}

// Reads elements until end (an offset), an item delimiter, or, at the top (end < 0), the end of
// the stream.
bool ReadDataSet(std::istream& is, DataSet& ds, bool explicitVR, std::streamoff end) {
  while (end >= 0 ? is.tellg() < end : is.peek() != EOF) {
    DataElement de;
    int r = ReadElement(is, de, explicitVR);
    if (r <= 0) return r == 0 && de.tag == ItemEnd;
    ds.Insert(de);
  }
  return bool(is) || end < 0;
}

// Reads a Part 10 file, or a bare data set whose first element is of group 0008.
bool ReadFile(const std::string& fn, DataSet& meta, DataSet& ds, int& ts) {
  std::ifstream f(fn, std::ios::binary);
  char head[132];
  if (!f.read(head, 132) || memcmp(head + 128, "DICM", 4)) {
    f.clear();
    f.seekg(0);
    if (!f.read(head, 6) || head[0] != 8 || head[1] != 0) return false;
    ts = isupper(head[4]) && isupper(head[5]) ? ExplicitVRLittleEndian : ImplicitVRLittleEndian;
    f.seekg(0);
  } else {
    while (f.peek() == 2) {
      DataElement de;
      if (ReadElement(f, de, true) != 1) return false;
      meta.Insert(de);
    }
    ts = TSFromUID(meta.Str(Tag(2, 0x10)));
    if (ts < 0) return false;
  }
  return ReadDataSet(f, ds, ts != ImplicitVRLittleEndian);
}

static void WriteElement(std::ostream& os, const DataElement& de, bool explicitVR) {
  SequenceOfItems* sq = de.sq();
  SequenceOfFragments* sf = de.sf();
  std::string b = de.bv() ? std::string(de.bv()->b.begin(), de.bv()->b.end()) : "";
  int vr = sq ? SQ : sf ? OB : de.vr < 0 ? UN : de.vr;
  if (b.size() & 1) b += VRBinary(vr) || VRNumSize(vr) || vr == UI ? '\0' : ' ';
  U32 vl = sq || sf ? UNDEF : b.size();
  Write(os, de.tag.g, 2);
  Write(os, de.tag.e, 2);
  if (explicitVR) {
    os.write(VRNames[vr], 2);
    if (VRLong(vr)) Write(os, 0, 2);
    Write(os, vl, VRLong(vr) ? 4 : 2);
  } else {
    Write(os, vl, 4);
  }
  if (sq) {
    for (auto& i : sq->Items) {
      Write(os, 0xE000FFFE, 4);
      Write(os, UNDEF, 4);
      WriteDataSet(os, i.nested, explicitVR);
      Write(os, 0xE00DFFFE, 4);
      Write(os, 0, 4);
    }
  }
  if (sf) {
    for (size_t i = 0; i <= sf->Fragments.size(); ++i) {
      const Fragment& f = i ? sf->Fragments[i - 1] : sf->Table;
      U32 n = f.bv() ? f.bv()->b.size() : 0;
      Write(os, 0xE000FFFE, 4);
      Write(os, n, 4);
      if (n) os.write(f.bv()->b.data(), n);
    }
  }
  if (sq || sf) {
    Write(os, 0xE0DDFFFE, 4);
    Write(os, 0, 4);
  }
  os.write(b.data(), b.size());
}

void WriteDataSet(std::ostream& os, const DataSet& ds, bool explicitVR) {
  for (auto& d : ds.des) if (d.first.g != 2) WriteElement(os, d.second, explicitVR);
}

// Writes the preamble, the meta group (explicit VR, with the syntax's UID) and the data set.
bool WriteFile(const std::string& fn, const DataSet& ds, int ts) {
  DataSet meta;
  auto text = [&](U16 e, int vr, const std::string& s) { DataElement d; d.tag = Tag(2, e); d.vr = vr; d.SetBytes(s.data(), s.size()); meta.Insert(d); };
  text(0x0001, OB, std::string("\0\1", 2));
  text(0x0002, UI, ds.Str(Tag(0x0008, 0x0016)));
  text(0x0003, UI, ds.Str(Tag(0x0008, 0x0018)));
  text(0x0010, UI, TSUIDs[ts]);
  text(0x0012, UI, "2.25.329800735698586629295641978511506172918");
  std::ostringstream group;
  for (auto& d : meta.des) WriteElement(group, d.second, true);
  std::ofstream f(fn, std::ios::binary);
  f.write(std::string(128, '\0').data(), 128);
  f << "DICM";
  U32 length = group.str().size();
  DataElement gl;
  gl.tag = Tag(2, 0);
  gl.vr = UL;
  gl.SetBytes(&length, 4);
  WriteElement(f, gl, true);
  f << group.str();
  WriteDataSet(f, ds, ts != ImplicitVRLittleEndian);
  return bool(f);
}
