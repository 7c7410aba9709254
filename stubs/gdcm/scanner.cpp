// Stand-in for the native DICOM library that the C# binding calls: the Scanner, which reads
// DICOM files for the values of chosen tags.
#include "gdcm.h"
#include <cstdio>

typedef std::map<Tag, std::string> Mapping;

struct Scanner : Subject {
  std::set<Tag> tags, skipTags;
  std::vector<PrivateTag> privateTags;
  FilenamesType filenames;
  ValuesType values;
  std::map<std::string, Mapping> mappings;  // of the files read as DICOM
  const std::string* Value(const std::string& fn, const Tag& t) const {
    auto m = mappings.find(fn);
    if (m == mappings.end()) return nullptr;
    auto v = m->second.find(t);
    return v == m->second.end() ? nullptr : &v->second;
  }
  // The files whose value for t is value, in scan order.
  FilenamesType Matching(const Tag& t, const char* value) const {
    FilenamesType r;
    for (auto& f : filenames) if (auto v = Value(f, t)) if (value && *v == value) r.push_back(f);
    return r;
  }
  void Scan(const FilenamesType& files) {
    filenames.clear();
    values.clear();
    mappings.clear();
    InvokeEvent(StartEvent());
    for (auto& fn : files) {
      filenames.push_back(fn);
      DataSet meta, ds;
      int ts;
      if (ReadFile(fn, meta, ds, ts)) {
        Mapping& m = mappings[fn];
        for (auto& d : meta.des) ds.Insert(d.second);
        for (auto& t : skipTags) ds.des.erase(t);
        auto add = [&](const Tag& key, const DataElement* de) { if (de) values.insert(m[key] = de->str()); };
        for (auto& t : tags) add(t, ds.Find(t));
        for (auto& p : privateTags)  // the creator (g,00xx) holding the owner reserves (g,xx00-xxFF)
          for (U16 e = 0x10; e <= 0xFF; ++e)
            if (ds.Str(Tag(p.g, e)) == p.owner) add(p, ds.Find(Tag(p.g, e << 8 | (p.e & 0xFF))));
      }
      InvokeEvent(IterationEvent());
    }
  }
  void Print(std::ostream& os) const {
    os << "Values:\n";
    for (auto& v : values) os << v << '\n';
    os << "Mapping:\n";
    for (auto& f : filenames) {
      if (!mappings.count(f)) continue;
      os << f << '\n';
      for (auto& v : mappings.at(f)) {
        char t[16];
        snprintf(t, sizeof t, "(%04x,%04x)", v.first.g, v.first.e);
        os << "  " << t << " -> [" << v.second << "]\n";
      }
    }
  }
};

SMARTPTR(SmartPtrScan, Scanner)
SUBJECT(SmartPtrScan, Scanner)
typedef SP<Scanner> S;
EXPORT void SmartPtrScan_AddTag(S* s, Tag* t) { CHECK(t, "gdcm::Tag const &", ) (*s)->tags.insert(*t); }
EXPORT void SmartPtrScan_ClearTags(S* s) { (*s)->tags.clear(); (*s)->privateTags.clear(); }
EXPORT void SmartPtrScan_AddPrivateTag(S* s, PrivateTag* t) { CHECK(t, "gdcm::PrivateTag const &", ) (*s)->privateTags.push_back(*t); }
EXPORT void SmartPtrScan_AddSkipTag(S* s, Tag* t) { CHECK(t, "gdcm::Tag const &", ) (*s)->skipTags.insert(*t); }
EXPORT void SmartPtrScan_ClearSkipTags(S* s) { (*s)->skipTags.clear(); }
EXPORT B SmartPtrScan_Scan(S* s, FilenamesType* f) { CHECK(f, "gdcm::Directory::FilenamesType const &", 0) (*s)->Scan(*f); return 1; }
EXPORT FilenamesType* SmartPtrScan_GetFilenames(S* s) { return &(*s)->filenames; }
EXPORT void SmartPtrScan_Print(S* s, std::ostream* os) { CHECK(os, "std::ostream &", ) (*s)->Print(*os); }
EXPORT char* SmartPtrScan_toString(S* s) { std::ostringstream os; (*s)->Print(os); return Dup(os.str()); }
// A row a file: the file name, then its value of each tag, tab-separated.
EXPORT void SmartPtrScan_PrintTable(S* s, std::ostream* os) {
  CHECK(os, "std::ostream &", )
  std::vector<Tag> columns((*s)->tags.begin(), (*s)->tags.end());
  columns.insert(columns.end(), (*s)->privateTags.begin(), (*s)->privateTags.end());
  for (auto& f : (*s)->filenames) {
    *os << f;
    for (auto& t : columns) { auto v = (*s)->Value(f, t); *os << '\t' << (v ? *v : ""); }
    *os << '\n';
  }
}
EXPORT B SmartPtrScan_IsKey(S* s, const char* fn) { return fn && (*s)->mappings.count(fn); }
EXPORT FilenamesType* SmartPtrScan_GetKeys(S* s) {
  FilenamesType* r = new FilenamesType;
  for (auto& f : (*s)->filenames) if ((*s)->mappings.count(f)) r->push_back(f);
  return r;
}
EXPORT ValuesType* SmartPtrScan_GetValues__SWIG_0(S* s) { return &(*s)->values; }
EXPORT ValuesType* SmartPtrScan_GetValues__SWIG_1(S* s, Tag* t) {
  CHECK(t, "gdcm::Tag const &", nullptr)
  ValuesType* r = new ValuesType;
  for (auto& f : (*s)->filenames) if (auto v = (*s)->Value(f, *t)) r->insert(*v);
  return r;
}
EXPORT FilenamesType* SmartPtrScan_GetOrderedValues(S* s, Tag* t) {
  CHECK(t, "gdcm::Tag const &", nullptr)
  FilenamesType* r = new FilenamesType;
  ValuesType seen;
  for (auto& f : (*s)->filenames) if (auto v = (*s)->Value(f, *t)) if (seen.insert(*v).second) r->push_back(*v);
  return r;
}
EXPORT void* SmartPtrScan_Begin(S* s) { return new std::map<std::string, Mapping>::const_iterator((*s)->mappings.begin()); }
EXPORT void* SmartPtrScan_End(S* s) { return new std::map<std::string, Mapping>::const_iterator((*s)->mappings.end()); }
EXPORT void* SmartPtrScan_GetMappings(S* s) { return &(*s)->mappings; }
EXPORT const Mapping* SmartPtrScan_GetMapping(S* s, const char* fn) {
  static const Mapping empty;
  auto m = fn ? (*s)->mappings.find(fn) : (*s)->mappings.end();
  return m == (*s)->mappings.end() ? &empty : &m->second;
}
EXPORT char* SmartPtrScan_GetFilenameFromTagToValue(S* s, Tag* t, const char* value) {
  CHECK(t, "gdcm::Tag const &", nullptr)
  FilenamesType r = (*s)->Matching(*t, value);
  return r.empty() ? nullptr : Dup(r[0]);
}
EXPORT FilenamesType* SmartPtrScan_GetAllFilenamesFromTagToValue(S* s, Tag* t, const char* value) {
  CHECK(t, "gdcm::Tag const &", nullptr)
  return new FilenamesType((*s)->Matching(*t, value));
}
EXPORT const Mapping* SmartPtrScan_GetMappingFromTagToValue(S* s, Tag* t, const char* value) {
  CHECK(t, "gdcm::Tag const &", nullptr)
  FilenamesType r = (*s)->Matching(*t, value);
  return SmartPtrScan_GetMapping(s, r.empty() ? nullptr : r[0].c_str());
}
EXPORT char* SmartPtrScan_GetValue(S* s, const char* fn, Tag* t) {
  CHECK(t, "gdcm::Tag const &", nullptr)
  auto v = (*s)->Value(fn ? fn : "", *t);
  return v ? Dup(*v) : nullptr;
}
