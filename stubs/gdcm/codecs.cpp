// Stand-in for the native DICOM library that the C# binding calls: the JPEG, JPEG 2000 and
// JPEG-LS codecs, handing the coding to libjpeg-turbo, OpenJPEG and CharLS.
#include "gdcm.h"
#include <algorithm>
#include <csetjmp>
#include <iterator>
#include <charls/charls.h>
#include <jpeglib.h>
#include <openjpeg.h>

bool ImageCodec::Code(const DataElement& in, DataElement& out) {
  ByteValue* b = in.bv();
  size_t fs = FrameSize();
  if (!b || !fs || b->b.size() < fs * dims[2]) return false;
  SequenceOfFragments* sf = new SequenceOfFragments;
  SP<Value> keep(sf);
  std::vector<U32> offsets;
  U32 offset = 0;
  for (U32 f = 0; f < dims[2]; ++f) {
    std::string s;
    if (!EncodeFrame(&b->b[f * fs], s)) return false;
    if (s.size() & 1) s.push_back(0);
    sf->Fragments.emplace_back();
    sf->Fragments.back().SetBytes(s.data(), s.size());
    offsets.push_back(offset);
    offset += 8 + s.size();
    if (progress) progress->InvokeEvent(IterationEvent());
  }
  if (offsetTable) sf->Table.SetBytes(offsets.data(), offsets.size() * 4);
  out.SetValue(sf);
  out.vr = OB;
  return true;
}

bool ImageCodec::Decode(const DataElement& in, DataElement& out) {
  SequenceOfFragments* sf = in.sf();
  if (!sf || sf->Fragments.empty()) return false;
  // A single frame may lie in several fragments (PS3.5 A.4); else each fragment is a frame.
  std::vector<std::string> streams;
  for (auto& f : sf->Fragments) {
    if (!f.bv()) return false;
    if (streams.empty() || dims[2] != 1) streams.emplace_back();
    streams.back().append(f.bv()->b.begin(), f.bv()->b.end());
  }
  std::vector<char> all, frame;
  for (auto& s : streams) {
    if (!DecodeFrame(s, frame)) return false;
    all.insert(all.end(), frame.begin(), frame.end());
    if (progress) progress->InvokeEvent(IterationEvent());
  }
  dims[2] = streams.size();
  out.SetBytes(all.data(), all.size());
  out.vr = pf.ba > 8 ? OW : OB;
  return true;
}

// JPEG through libjpeg-turbo, 8 bits per sample; the library has no lossless process.
struct JPEGError { jpeg_error_mgr pub; jmp_buf jump; };
static void JPEGFail(j_common_ptr c) { longjmp(((JPEGError*)c->err)->jump, 1); }

struct JPEGCodec : ImageCodec {
  double quality = 100;
  bool lossless = false;
  bool CanCode(int ts) const override { return ts == JPEGBaselineProcess1; }
  bool CanDecode(int ts) const override { return ts == JPEGBaselineProcess1 || ts == JPEGExtendedProcess2_4; }
  ImageCodec* Clone() const override { return new JPEGCodec(*this); }
  bool EncodeFrame(const char* raw, std::string& out) override {
    if (lossless || pf.ba != 8 || (pf.spp != 1 && pf.spp != 3)) return false;
    jpeg_compress_struct c;
    JPEGError e;
    unsigned char* buf = nullptr;
    unsigned long n = 0;
    c.err = jpeg_std_error(&e.pub);
    e.pub.error_exit = JPEGFail;
    if (setjmp(e.jump)) { jpeg_destroy_compress(&c); free(buf); return false; }
    jpeg_create_compress(&c);
    jpeg_mem_dest(&c, &buf, &n);
    c.image_width = dims[0];
    c.image_height = dims[1];
    c.input_components = pf.spp;
    c.in_color_space = pf.spp == 3 ? JCS_RGB : JCS_GRAYSCALE;
    jpeg_set_defaults(&c);
    jpeg_set_quality(&c, (int)quality, TRUE);
    jpeg_start_compress(&c, TRUE);
    while (c.next_scanline < c.image_height) {
      JSAMPROW row = (JSAMPROW)raw + (size_t)c.next_scanline * dims[0] * pf.spp;
      jpeg_write_scanlines(&c, &row, 1);
    }
    jpeg_finish_compress(&c);
    out.assign((char*)buf, n);
    jpeg_destroy_compress(&c);
    free(buf);
    return true;
  }
  bool DecodeFrame(const std::string& in, std::vector<char>& out) override {
    jpeg_decompress_struct d;
    JPEGError e;
    d.err = jpeg_std_error(&e.pub);
    e.pub.error_exit = JPEGFail;
    if (setjmp(e.jump)) { jpeg_destroy_decompress(&d); return false; }
    jpeg_create_decompress(&d);
    jpeg_mem_src(&d, (const unsigned char*)in.data(), in.size());
    jpeg_read_header(&d, TRUE);
    d.out_color_space = d.num_components == 3 ? JCS_RGB : JCS_GRAYSCALE;
    jpeg_start_decompress(&d);
    size_t stride = (size_t)d.output_width * d.output_components;
    out.resize(stride * d.output_height);
    while (d.output_scanline < d.output_height) {
      JSAMPROW row = (JSAMPROW)&out[d.output_scanline * stride];
      jpeg_read_scanlines(&d, &row, 1);
    }
    SetFormat(d.output_width, d.output_height, d.output_components, 8, false);
    jpeg_finish_decompress(&d);
    jpeg_destroy_decompress(&d);
    return true;
  }
  // Reads the frame header (SOFn) for its process, precision, size and components.
  bool ReadHeader(const std::string& s, int& ts) override {
    const unsigned char* p = (const unsigned char*)s.data();
    for (size_t i = 2; i + 10 <= s.size() && p[i] == 0xFF; i += 2 + (p[i + 2] << 8 | p[i + 3])) {
      int m = p[i + 1];
      if (m < 0xC0 || m > 0xCF || m == 0xC4 || m == 0xC8 || m == 0xCC) continue;
      ts = m == 0xC0 ? JPEGBaselineProcess1 : m == 0xC3 ? JPEGLosslessProcess14_1 : JPEGExtendedProcess2_4;
      SetFormat(p[i + 7] << 8 | p[i + 8], p[i + 5] << 8 | p[i + 6], p[i + 9], p[i + 4], false);
      return true;
    }
    return false;
  }
};

// JPEG-LS through CharLS: lossless unless lossless is off, then near-lossless with NEAR = error.
struct JPEGLSCodec : ImageCodec {
  bool lossless = true;
  int error = 0;
  U32 bufferLength = 0;
  bool CanCode(int ts) const override { return ts == JPEGLSLossless || ts == JPEGLSNearLossless; }
  bool CanDecode(int ts) const override { return CanCode(ts); }
  ImageCodec* Clone() const override { return new JPEGLSCodec(*this); }
  // CharLS takes unsigned samples of one byte up to 8 bits, else two: the stored bits only.
  bool EncodeFrame(const char* raw, std::string& out) override {
    size_t n = FrameSize() / (pf.ba / 8), size = pf.bs <= 8 ? 1 : 2;
    std::vector<char> samples(n * size);
    for (size_t i = 0; i < n; ++i) {
      U32 v = Sample(raw, i) & ((1u << pf.bs) - 1);
      memcpy(&samples[i * size], &v, size);
    }
    try {
      charls::jpegls_encoder enc;
      enc.frame_info({dims[0], dims[1], pf.bs, pf.spp});
      if (pf.spp > 1) enc.interleave_mode(charls::interleave_mode::sample);
      enc.near_lossless(lossless ? 0 : error);
      out.resize(enc.estimated_destination_size());
      enc.destination(&out[0], out.size());
      out.resize(enc.encode(samples.data(), samples.size()));
      return true;
    } catch (...) { return false; }
  }
  bool DecodeFrame(const std::string& in, std::vector<char>& out) override {
    try {
      charls::jpegls_decoder dec(in.data(), in.size());
      charls::frame_info fi = dec.frame_info();
      std::vector<char> samples(dec.destination_size());
      dec.decode(samples.data(), samples.size());
      SetFormat(fi.width, fi.height, fi.component_count, fi.bits_per_sample, pf.pr);
      size_t size = pf.bs <= 8 ? 1 : 2, bytes = pf.ba / 8, n = samples.size() / size;
      bool planes = dec.interleave_mode() == charls::interleave_mode::none;  // CharLS gives a plane per component
      out.resize(n * bytes);
      for (size_t i = 0; i < n; ++i) {
        int v = 0;
        memcpy(&v, &samples[(planes ? i % pf.spp * (n / pf.spp) + i / pf.spp : i) * size], size);
        if (pf.pr && v >> (pf.bs - 1)) v -= 1 << pf.bs;
        memcpy(&out[i * bytes], &v, bytes);
      }
      return true;
    } catch (...) { return false; }
  }
  bool ReadHeader(const std::string& in, int& ts) override {
    try {
      charls::jpegls_decoder dec(in.data(), in.size());
      charls::frame_info fi = dec.frame_info();
      ts = dec.near_lossless() ? JPEGLSNearLossless : JPEGLSLossless;
      SetFormat(fi.width, fi.height, fi.component_count, fi.bits_per_sample, pf.pr);
      return true;
    } catch (...) { return false; }
  }
};

// JPEG 2000 codestreams through OpenJPEG, on memory streams.
struct Memory { std::string* s; size_t pos = 0; };
static OPJ_SIZE_T MemoryRead(void* b, OPJ_SIZE_T n, void* u) {
  Memory* m = (Memory*)u;
  if (m->pos >= m->s->size()) return (OPJ_SIZE_T)-1;
  n = std::min(n, m->s->size() - m->pos);
  memcpy(b, m->s->data() + m->pos, n);
  m->pos += n;
  return n;
}
static OPJ_SIZE_T MemoryWrite(void* b, OPJ_SIZE_T n, void* u) {
  Memory* m = (Memory*)u;
  if (m->pos + n > m->s->size()) m->s->resize(m->pos + n);
  memcpy(&(*m->s)[m->pos], b, n);
  m->pos += n;
  return n;
}
static OPJ_OFF_T MemorySkip(OPJ_OFF_T n, void* u) { ((Memory*)u)->pos += n; return n; }
static OPJ_BOOL MemorySeek(OPJ_OFF_T n, void* u) { ((Memory*)u)->pos = n; return OPJ_TRUE; }
static opj_stream_t* MemoryStream(Memory& m, bool input) {
  opj_stream_t* s = opj_stream_create(1 << 16, input);
  opj_stream_set_user_data(s, &m, nullptr);
  if (input) opj_stream_set_user_data_length(s, m.s->size());
  opj_stream_set_read_function(s, MemoryRead);
  opj_stream_set_write_function(s, MemoryWrite);
  opj_stream_set_skip_function(s, MemorySkip);
  opj_stream_set_seek_function(s, MemorySeek);
  return s;
}

struct JPEG2000Codec : ImageCodec {
  bool reversible = true;
  std::vector<double> rates, qualities;  // per layer
  U32 tile[2] = {0, 0}, resolutions = 0;
  int threads = 0;
  bool CanCode(int ts) const override { return ts == JPEG2000Lossless || ts == JPEG2000; }
  bool CanDecode(int ts) const override { return CanCode(ts); }
  ImageCodec* Clone() const override { return new JPEG2000Codec(*this); }
  bool EncodeFrame(const char* raw, std::string& out) override {
    if (pf.ba != 8 && pf.ba != 16) return false;
    std::vector<opj_image_cmptparm_t> cp(pf.spp);
    for (auto& c : cp) {
      memset(&c, 0, sizeof c);
      c.dx = c.dy = 1; c.w = dims[0]; c.h = dims[1]; c.prec = pf.bs; c.sgnd = pf.pr;
    }
    opj_image_t* img = opj_image_create(pf.spp, cp.data(), pf.spp == 3 ? OPJ_CLRSPC_SRGB : OPJ_CLRSPC_GRAY);
    if (!img) return false;
    img->x1 = dims[0];
    img->y1 = dims[1];
    for (size_t i = 0, n = (size_t)dims[0] * dims[1]; i < n; ++i)
      for (int c = 0; c < pf.spp; ++c) img->comps[c].data[i] = Sample(raw, i * pf.spp + c);
    opj_cparameters_t p;
    opj_set_default_encoder_parameters(&p);
    p.irreversible = !reversible;
    p.tcp_mct = pf.spp == 3;
    p.tcp_numlayers = 1;
    p.tcp_rates[0] = 0;
    p.cp_disto_alloc = 1;
    size_t layers = std::min<size_t>(std::max(rates.size(), qualities.size()), 100);
    for (size_t i = 0; !reversible && i < layers; ++i) {
      p.tcp_numlayers = layers;
      p.tcp_rates[i] = i < rates.size() ? rates[i] : 0;
      p.tcp_distoratio[i] = i < qualities.size() ? qualities[i] : 0;
    }
    if (!reversible && !qualities.empty()) { p.cp_disto_alloc = 0; p.cp_fixed_quality = 1; }
    if (tile[0] && tile[1]) { p.tile_size_on = OPJ_TRUE; p.cp_tdx = tile[0]; p.cp_tdy = tile[1]; }
    p.numresolution = resolutions ? resolutions : 6;
    U32 side = std::min(tile[0] ? tile[0] : dims[0], tile[1] ? tile[1] : dims[1]);
    while (!resolutions && p.numresolution > 1 && (1u << (p.numresolution - 1)) > side) --p.numresolution;
    opj_codec_t* codec = opj_create_compress(OPJ_CODEC_J2K);
    out.clear();
    Memory m{&out};
    opj_stream_t* s = MemoryStream(m, false);
    bool ok = opj_setup_encoder(codec, &p, img) && opj_start_compress(codec, img, s) && opj_encode(codec, s) && opj_end_compress(codec, s);
    opj_stream_destroy(s);
    opj_destroy_codec(codec);
    opj_image_destroy(img);
    return ok;
  }
  // Reads the header, and the image when decode is set; *reversibleOut tells the wavelet (5-3 or 9-7).
  opj_image_t* Read(const std::string& in, bool decode, bool* reversibleOut) {
    opj_codec_t* c = opj_create_decompress(OPJ_CODEC_J2K);
    opj_dparameters_t p;
    opj_set_default_decoder_parameters(&p);
    opj_setup_decoder(c, &p);
    if (threads > 0) opj_codec_set_threads(c, threads);
    std::string copy = in;
    Memory m{&copy};
    opj_stream_t* s = MemoryStream(m, true);
    opj_image_t* img = nullptr;
    bool ok = opj_read_header(s, c, &img);
    if (ok && reversibleOut) {
      opj_codestream_info_v2_t* info = opj_get_cstr_info(c);
      *reversibleOut = info->m_default_tile_info.tccp_info[0].qmfbid == 1;
      opj_destroy_cstr_info(&info);
    }
    if (ok && decode) ok = opj_decode(c, s, img) && opj_end_decompress(c, s);
    opj_stream_destroy(s);
    opj_destroy_codec(c);
    if (!ok) { opj_image_destroy(img); return nullptr; }
    SetFormat(img->comps[0].w, img->comps[0].h, img->numcomps, img->comps[0].prec, img->comps[0].sgnd);
    return img;
  }
  bool DecodeFrame(const std::string& in, std::vector<char>& out) override {
    opj_image_t* img = Read(in, true, nullptr);
    if (!img) return false;
    size_t n = (size_t)dims[0] * dims[1], bytes = pf.ba / 8;
    out.resize(n * pf.spp * bytes);
    for (size_t i = 0; i < n; ++i)
      for (int c = 0; c < pf.spp; ++c) {
        int v = img->comps[c].data[i];
        memcpy(&out[(i * pf.spp + c) * bytes], &v, bytes);
      }
    opj_image_destroy(img);
    return true;
  }
  bool ReadHeader(const std::string& in, int& ts) override {
    bool rev = false;
    opj_image_t* img = Read(in, false, &rev);
    if (!img) return false;
    opj_image_destroy(img);
    ts = rev ? JPEG2000Lossless : JPEG2000;
    return true;
  }
};

ImageCodec* NewCodec(int ts, bool decode) {
  ImageCodec* c[] = {new JPEGCodec, new JPEGLSCodec, new JPEG2000Codec};
  ImageCodec* r = nullptr;
  for (ImageCodec* i : c) if (!r && (decode ? i->CanDecode(ts) : i->CanCode(ts))) r = i; else delete i;
  return r;
}

EXPORT void delete_ImageCodec(ImageCodec* c) { Unref(c); }
EXPORT void ImageCodec_SetPixelFormat(ImageCodec* c, PixelFormat* pf) { CHECK(pf, "gdcm::PixelFormat const &", ) c->pf = *pf; }
EXPORT void ImageCodec_SetDimensions(ImageCodec* c, const U32* d, U32 n) {
  for (U32 i = 0; i < 3; ++i) c->dims[i] = i < n ? d[i] : 1;
}
EXPORT B ImageCodec_GetHeaderInfo(ImageCodec* c, std::istream* is, TransferSyntax* ts) {
  CHECK(is, "std::istream &", 0)
  CHECK(ts, "gdcm::TransferSyntax &", 0)
  return c->ReadHeader(std::string(std::istreambuf_iterator<char>(*is), std::istreambuf_iterator<char>()), ts->t);
}
EXPORT ImageCodec* ImageCodec_Clone(ImageCodec* c) { return c->Clone(); }

#define CODEC(N, DECODE) \
  EXPORT N* new_##N() { return Own(new N); } \
  EXPORT void delete_##N(N* c) { Unref(c); } \
  EXPORT ImageCodec* N##_SWIGUpcast(N* c) { return c; } \
  EXPORT N* N##_Cast(ImageCodec* c) { return dynamic_cast<N*>(c); } \
  EXPORT ImageCodec* N##_Clone(N* c) { return c->Clone(); } \
  EXPORT B N##_GetHeaderInfo(N* c, std::istream* is, TransferSyntax* ts) { return ImageCodec_GetHeaderInfo(c, is, ts); } \
  EXPORT B N##_CanDecode(N* c, TransferSyntax* ts) { CHECK(ts, "gdcm::TransferSyntax const &", 0) return c->CanDecode(ts->t); } \
  EXPORT B N##_CanCode(N* c, TransferSyntax* ts) { CHECK(ts, "gdcm::TransferSyntax const &", 0) return c->CanCode(ts->t); } \
  EXPORT B N##_Code(N* c, DataElement* in, DataElement* out) { \
    CHECK(in, "gdcm::DataElement const &", 0) CHECK(out, "gdcm::DataElement &", 0) return c->Code(*in, *out); } \
  EXPORT B N##_##DECODE(N* c, DataElement* in, DataElement* out) { \
    CHECK(in, "gdcm::DataElement const &", 0) CHECK(out, "gdcm::DataElement &", 0) return c->Decode(*in, *out); }
CODEC(JPEGCodec, Decode)
CODEC(JPEG2000Codec, Decode)
CODEC(JPEGLSCodec, Decode__SWIG_0)

EXPORT void JPEGCodec_SetPixelFormat(JPEGCodec* c, PixelFormat* pf) { ImageCodec_SetPixelFormat(c, pf); }
EXPORT void JPEGCodec_ComputeOffsetTable(JPEGCodec* c, B b) { c->offsetTable = b; }
EXPORT void JPEGCodec_SetQuality(JPEGCodec* c, double q) { c->quality = q; }
EXPORT double JPEGCodec_GetQuality(JPEGCodec* c) { return c->quality; }
EXPORT void JPEGCodec_SetLossless(JPEGCodec* c, B l) { c->lossless = l; }
EXPORT B JPEGCodec_GetLossless(JPEGCodec* c) { return c->lossless; }
EXPORT B JPEGCodec_EncodeBuffer(JPEGCodec* c, std::ostream* os, const char* in, U32 n) {
  CHECK(os, "std::ostream &", 0)
  std::string out;
  if (!in || n < c->FrameSize() || !c->EncodeFrame(in, out)) return 0;
  os->write(out.data(), out.size());
  return 1;
}

static double At(const std::vector<double>& v, U32 i) { return i < v.size() ? v[i] : 0; }
static void Put(std::vector<double>& v, U32 i, double x) { if (v.size() <= i) v.resize(i + 1); v[i] = x; }
EXPORT void JPEG2000Codec_SetRate(JPEG2000Codec* c, U32 i, double r) { Put(c->rates, i, r); }
EXPORT double JPEG2000Codec_GetRate__SWIG_0(JPEG2000Codec* c, U32 i) { return At(c->rates, i); }
EXPORT double JPEG2000Codec_GetRate__SWIG_1(JPEG2000Codec* c) { return At(c->rates, 0); }
EXPORT void JPEG2000Codec_SetQuality(JPEG2000Codec* c, U32 i, double q) { Put(c->qualities, i, q); }
EXPORT double JPEG2000Codec_GetQuality__SWIG_0(JPEG2000Codec* c, U32 i) { return At(c->qualities, i); }
EXPORT double JPEG2000Codec_GetQuality__SWIG_1(JPEG2000Codec* c) { return At(c->qualities, 0); }
EXPORT void JPEG2000Codec_SetTileSize(JPEG2000Codec* c, U32 x, U32 y) { c->tile[0] = x; c->tile[1] = y; }
EXPORT void JPEG2000Codec_SetNumberOfResolutions(JPEG2000Codec* c, U32 n) { c->resolutions = n; }
EXPORT void JPEG2000Codec_SetNumberOfThreadsForDecompression(JPEG2000Codec* c, int n) { c->threads = n; }
EXPORT void JPEG2000Codec_SetReversible(JPEG2000Codec* c, B r) { c->reversible = r; }

EXPORT U32 JPEGLSCodec_GetBufferLength(JPEGLSCodec* c) { return c->bufferLength; }
EXPORT void JPEGLSCodec_SetBufferLength(JPEGLSCodec* c, U32 l) { c->bufferLength = l; }
EXPORT void JPEGLSCodec_SetLossless(JPEGLSCodec* c, B l) { c->lossless = l; }
EXPORT B JPEGLSCodec_GetLossless(JPEGLSCodec* c) { return c->lossless; }
EXPORT void JPEGLSCodec_SetLossyError(JPEGLSCodec* c, int e) { c->error = e; }
// Decodes the frames, then copies the region [xmin..xmax] x [ymin..ymax] x [zmin..zmax].
EXPORT B JPEGLSCodec_Decode__SWIG_1(JPEGLSCodec* c, DataElement* in, char* out, U32 len, U32 x0, U32 x1, U32 y0, U32 y1, U32 z0, U32 z1) {
  CHECK(in, "gdcm::DataElement const &", 0)
  DataElement all;
  if (!c->Decode(*in, all)) return 0;
  size_t px = c->pf.spp * (c->pf.ba / 8), row = (size_t)(x1 - x0 + 1) * px;
  if (x0 > x1 || y0 > y1 || z0 > z1 || x1 >= c->dims[0] || y1 >= c->dims[1] || z1 >= c->dims[2] || len < row * (y1 - y0 + 1) * (z1 - z0 + 1)) return 0;
  for (U32 z = z0; z <= z1; ++z)
    for (U32 y = y0; y <= y1; ++y, out += row) memcpy(out, &all.bv()->b[(((size_t)z * c->dims[1] + y) * c->dims[0] + x0) * px], row);
  return 1;
}
