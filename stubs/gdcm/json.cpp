// Stand-in for the native DICOM library that the C# binding calls: DICOM JSON (PS3.18 Annex F)
// coding and decoding of a data set, with nlohmann-json.
#include "gdcm.h"
#include <cstdio>
#include <iterator>
#include <nlohmann/json.hpp>
using nlohmann::json;

static const char B64[] = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";

static std::string Base64(const std::vector<char>& in) {
  std::string out;
  for (size_t i = 0; i < in.size(); i += 3) {
    U32 n = (U32)(uint8_t)in[i] << 16 | (i + 1 < in.size() ? (uint8_t)in[i + 1] << 8 : 0) | (i + 2 < in.size() ? (uint8_t)in[i + 2] : 0);
    for (size_t k = 0; k < 4; ++k) out += k <= in.size() - i ? B64[n >> (18 - 6 * k) & 63] : '=';
  }
  return out;
}

static std::string FromBase64(const std::string& in) {
  std::string out;
  U32 n = 0;
  int bits = 0;
  for (char c : in) {
    const char* p = strchr(B64, c);
    if (c == '=' || !c || !p) continue;
    n = n << 6 | (U32)(p - B64);
    if ((bits += 6) >= 8) out += (char)(n >> (bits -= 8) & 255);
  }
  return out;
}

static json ToJson(const DataSet& ds) {
  json o = json::object();
  for (auto& [t, de] : ds.des) {
    char key[9];
    snprintf(key, sizeof key, "%04X%04X", t.g, t.e);
    json e = {{"vr", de.vr >= 0 ? VRNames[de.vr] : "UN"}};
    if (SequenceOfItems* sq = de.sq()) {
      e["Value"] = json::array();
      for (auto& i : sq->Items) e["Value"].push_back(ToJson(i.nested));
    } else if (ByteValue* b = de.bv()) {
      if (VRBinary(de.vr) || de.vr < 0) {
        e["InlineBinary"] = Base64(b->b);
      } else {
        std::stringstream values(de.str());
        std::string v;
        while (std::getline(values, v, VRText(de.vr) ? '\0' : '\\')) {
          json x = v.empty() ? json() : json(v);
          if (de.vr == FL || de.vr == FD) x = std::stod(v);
          else if (de.vr == SS || de.vr == SL || de.vr == SV) x = std::stoll(v);
          else if (VRNumSize(de.vr)) x = std::stoull(v);
          else if (de.vr == PN && !v.empty()) {
            std::stringstream groups(v);
            x = json::object();
            for (const char* name : {"Alphabetic", "Ideographic", "Phonetic"})
              if (std::getline(groups, v, '=') && !v.empty()) x[name] = v;
          }
          e["Value"].push_back(x);
        }
        if (!VRText(de.vr) && !values.str().empty() && values.str().back() == '\\') e["Value"].push_back(json());  // an empty last value
      }
    }
    o[key] = e;
  }
  return o;
}

static void FromJson(const json& o, DataSet& ds) {
  for (auto& [key, e] : o.items()) {
    DataElement de;
    size_t end = 0;
    U32 k = std::stoul(key, &end, 16);
    if (end != 8 || key.size() != 8) throw std::invalid_argument(key);
    de.tag = Tag(k >> 16, k & 0xFFFF);
    de.vr = VRFromName(e.at("vr").get<std::string>().c_str());
    if (de.vr == SQ) {
      SequenceOfItems* sq = new SequenceOfItems;
      de.SetValue(sq);
      for (auto& i : e.value("Value", json::array())) {
        sq->Items.emplace_back();
        FromJson(i, sq->Items.back().nested);
      }
    } else if (e.contains("InlineBinary")) {
      std::string b = FromBase64(e["InlineBinary"].get<std::string>());
      de.SetBytes(b.data(), b.size());
    } else if (e.contains("Value")) {
      std::string bytes;
      for (auto& x : e["Value"]) {
        if (de.vr == AT) {
          U32 t = std::stoul(x.get<std::string>(), nullptr, 16);
          U16 ge[2] = {(U16)(t >> 16), (U16)t};
          bytes.append((const char*)ge, 4);
          continue;
        }
        if (int n = VRNumSize(de.vr)) {
          int64_t i = x.get<int64_t>();
          float f = x.get<float>();
          double d = x.get<double>();
          bytes.append(de.vr == FL ? (const char*)&f : de.vr == FD ? (const char*)&d : (const char*)&i, n);
          continue;
        }
        if (&x != &e["Value"].front()) bytes += '\\';
        if (x.is_object()) {
          std::string pn = x.value("Alphabetic", "") + '=' + x.value("Ideographic", "") + '=' + x.value("Phonetic", "");
          bytes += pn.erase(pn.find_last_not_of('=') + 1);
        }
        else if (x.is_string()) bytes += x.get<std::string>();
        else if (!x.is_null()) bytes += x.dump();
      }
      de.SetBytes(bytes.data(), bytes.size());
    }
    ds.Insert(de);
  }
}

struct JSON { bool pretty = false; };
EXPORT JSON* new_JSON() { return new JSON; }
EXPORT void delete_JSON(JSON* j) { delete j; }
EXPORT B JSON_GetPrettyPrint(JSON* j) { return j->pretty; }
EXPORT void JSON_SetPrettyPrint(JSON* j, B on) { j->pretty = on; }
EXPORT void JSON_PrettyPrintOn(JSON* j) { j->pretty = true; }
EXPORT void JSON_PrettyPrintOff(JSON* j) { j->pretty = false; }
EXPORT B JSON_Code(JSON* j, DataSet* ds, std::ostream* os) {
  CHECK(ds, "gdcm::DataSet const &", 0)
  CHECK(os, "std::ostream &", 0)
  try {
    *os << ToJson(*ds).dump(j->pretty ? 2 : -1);
  } catch (...) { return 0; }  // text that is not UTF-8
  return bool(*os);
}
EXPORT B JSON_Decode(JSON*, std::istream* is, DataSet* ds) {
  CHECK(is, "std::istream &", 0)
  CHECK(ds, "gdcm::DataSet &", 0)
  try {
    json o = json::parse(std::istreambuf_iterator<char>(*is), std::istreambuf_iterator<char>());
    if (!o.is_object()) return 0;
    DataSet read;
    FromJson(o, read);
    for (auto& d : read.des) ds->Insert(d.second);
    return 1;
  } catch (...) { return 0; }
}
