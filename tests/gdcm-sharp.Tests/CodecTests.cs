/*
 * Round-trips synthetic pixel data through the JPEG, JPEG 2000 and JPEG-LS codecs. Each test
 * builds raw samples with Image and codes them with Coded into a pixel data element that holds a
 * sequence of fragments. It then decodes them with a fresh codec through Decoded and compares the
 * bytes, exactly for lossless modes and within a tolerance for lossy ones. HeaderSyntax then
 * parses the first fragment's header to confirm which transfer syntax the coded stream declares.
 * Set gives a codec its dimensions and pixel format before it codes or decodes.
 */
using System;
using Xunit;
using TSType = gdcm.TransferSyntax.TSType;

namespace gdcm.Tests {

public class CodecTests {
  /// <summary>
  /// 16 pixels per row, 12 rows and 2 frames, so Coded expects two fragments unless told otherwise.
  /// </summary>
  static readonly uint[] Dims = { 16, 12, 2 };

  // A smooth multi-frame image; 16-bit samples stay within 12 bits.
  static byte[] Image(int samples, int bytes) {
    var raw = new byte[Dims[0] * Dims[1] * Dims[2] * samples * bytes];
    for (int i = 0; i < raw.Length / bytes; i++) {
      // The value adds 8 per column, 5 per row, 20 per frame and 30 per sample. Pixel 200 is
      // column 8, row 0, frame 1, which gives 64 + 0 + 20 = 84. The largest sum is 120 + 55 + 20 +
      // 60 = 255, so 8-bit values fit a byte, and 16-bit values, scaled by 13, peak at 3315, below
      // 4096.
      int p = i / samples, v = (p % 16 * 8 + p / 16 % 12 * 5 + p / 192 * 20 + i % samples * 30) * (bytes == 2 ? 13 : 1);
      // Samples are stored little-endian, low byte first.
      raw[i * bytes] = (byte)v;
      if (bytes == 2) raw[i * bytes + 1] = (byte)(v >> 8);
    }
    return raw;
  }

  static DataElement Coded(Func<DataElement, DataElement, bool> code, byte[] raw, uint frames = 2) {
    var coded = new DataElement(new Tag(0x7FE0, 0x0010));
    // The input is wrapped as an OW pixel data element; coding must succeed and give one fragment
    // per frame.
    Assert.True(code(Helpers.Element(0x7FE0, 0x0010, VR.VRType.OW, raw), coded));
    Assert.Equal(frames, coded.GetSequenceOfFragments().GetNumberOfFragments());
    return coded;
  }

  // A codec with the dimensions given and the pixel format, if any.
  static T Set<T>(T codec, uint[] dims, PixelFormat pf = null) where T : ImageCodec {
    codec.SetDimensions(dims);
    if (pf != null) codec.SetPixelFormat(pf);
    return codec;
  }

  static byte[] Decoded(Func<DataElement, DataElement, bool> decode, DataElement coded) {
    var decoded = new DataElement(new Tag(0x7FE0, 0x0010));
    Assert.True(decode(coded, decoded));
    return Helpers.Bytes(decoded);
  }

  static TSType HeaderSyntax(ImageCodec codec, DataElement coded) {
    // Starts as implicit VR little endian, so the returned type shows that GetHeaderInfo overwrote
    // it.
    var ts = new TransferSyntax(TSType.ImplicitVRLittleEndian);
    // The header comes from the first fragment alone, read through a native stream that is deleted
    // right after.
    SWIGTYPE_p_std__istream frame = gdcm.NewInputStream(Helpers.Bytes(coded.GetSequenceOfFragments().GetFragment(0)));
    Assert.True(codec.GetHeaderInfo(frame, ts));
    gdcm.DeleteInputStream(frame);
    return ts.GetTSType();
  }

  [Fact]
  public void JPEGCodes8BitFramesWithinSmallError() {
    // Baseline JPEG is lossy, so the fresh decoder's output is only checked to within 3 per
    // sample, and this codec must refuse JPEG-LS.
    using var codec = Set(new JPEGCodec(), Dims);
    Assert.True(codec.CanCode(new TransferSyntax(TSType.JPEGBaselineProcess1)));
    Assert.False(codec.CanCode(new TransferSyntax(TSType.JPEGLSLossless)));
    byte[] raw = Image(1, 1);
    DataElement coded = Coded(codec.Code, raw);
    byte[] back = Decoded(Set(new JPEGCodec(), Dims).Decode, coded);
    Assert.Equal(raw.Length, back.Length);
    for (int i = 0; i < raw.Length; i++) Assert.InRange(back[i] - raw[i], -3, 3);
    Assert.Equal(TSType.JPEGBaselineProcess1, HeaderSyntax(new JPEGCodec(), coded));
  }

  [Fact]
  public void JPEG2000ReversibleGivesTheSameRGBBytesBack() {
    // Three unsigned samples per pixel, 16 bits allocated with 12 stored. The decoder gets only
    // the dimensions, yet it must return identical bytes.
    using var codec = Set(new JPEG2000Codec(), Dims, new PixelFormat(3, 16, 12, 11, 0));
    byte[] raw = Image(3, 2);
    DataElement coded = Coded(codec.Code, raw);
    Assert.Equal(raw, Decoded(Set(new JPEG2000Codec(), Dims).Decode, coded));
    Assert.Equal(TSType.JPEG2000Lossless, HeaderSyntax(new JPEG2000Codec(), coded));
  }

  [Fact]
  public void JPEGLSLosslessAndNearLossless() {
    using var codec = Set(new JPEGLSCodec(), Dims, new PixelFormat(1, 16, 12, 11, 0));
    byte[] raw = Image(1, 2);
    Assert.Equal(raw, Decoded(Set(new JPEGLSCodec(), Dims).Decode, Coded(codec.Code, raw)));

    // Near-lossless with an error bound of 2; the clone is expected to carry these settings, and
    // GetLossless confirms the first one.
    codec.SetLossless(false);
    codec.SetLossyError(2);
    var nearCodec = JPEGLSCodec.Cast(codec.Clone());
    Assert.False(nearCodec.GetLossless());
    DataElement coded = Coded(nearCodec.Code, raw);
    byte[] back = Decoded(Set(new JPEGLSCodec(), Dims).Decode, coded);
    // Samples are compared as 16-bit values, two bytes at a time, each within the bound of 2.
    for (int i = 0; i < raw.Length; i += 2) Assert.InRange(BitConverter.ToUInt16(back, i) - BitConverter.ToUInt16(raw, i), -2, 2);
    Assert.Equal(TSType.JPEGLSNearLossless, HeaderSyntax(new JPEGLSCodec(), coded));
  }

  [Fact]
  public void LosslessRoundTripsKeepTheSignAndTheBitsAllocated() {
    // One 24 by 20 frame of 480 two-byte samples, so each Coded call below expects a single
    // fragment.
    uint[] dims = { 24, 20 };
    byte[] signed = new byte[960], narrow = new byte[960];
    for (int i = 0; i < 480; i++) {
      // The signed ramp runs from -2048 at i = 0 to 2047 at i = 479, the full 12-bit signed range;
      // the narrow one runs from 0 to 255 in 16-bit containers.
      BitConverter.GetBytes((short)(i * 4095 / 479 - 2048)).CopyTo(signed, i * 2);
      BitConverter.GetBytes((ushort)(i * 255 / 479)).CopyTo(narrow, i * 2);
    }
    var signed12 = new PixelFormat(1, 16, 12, 11, 1);
    // Encoder and decoder both get the pixel format, so the sign and the 16 bits allocated must
    // survive although only 12 or 8 bits are stored.
    Assert.Equal(signed, Decoded(Set(new JPEGLSCodec(), dims, signed12).Decode, Coded(Set(new JPEGLSCodec(), dims, signed12).Code, signed, 1)));
    var narrow8 = new PixelFormat(1, 16, 8, 7, 0);
    Assert.Equal(narrow, Decoded(Set(new JPEGLSCodec(), dims, narrow8).Decode, Coded(Set(new JPEGLSCodec(), dims, narrow8).Code, narrow, 1)));
    Assert.Equal(narrow, Decoded(Set(new JPEG2000Codec(), dims, narrow8).Decode, Coded(Set(new JPEG2000Codec(), dims, narrow8).Code, narrow, 1)));
  }

  [Fact]
  public void OneFrameInTwoFragmentsDecodes() {
    uint[] dims = { 16, 12 };
    // 384 bytes is one 16 by 12 frame of 16-bit samples.
    byte[] raw = Image(1, 2)[..384];
    byte[] stream = Helpers.Bytes(Coded(Set(new JPEGLSCodec(), dims, new PixelFormat(1, 16, 12, 11, 0)).Code, raw, 1).GetSequenceOfFragments().GetFragment(0));
    var split = new SequenceOfFragments();
    // The coded stream is cut after 40 bytes into two fragments; a codec with no dimensions set
    // must still decode them as one frame.
    foreach (byte[] part in new[] { stream[..40], stream[40..] }) {
      var fragment = new Fragment();
      fragment.SetByteValue(part, new VL((uint)part.Length));
      split.AddFragment(fragment);
    }
    var coded = new DataElement(new Tag(0x7FE0, 0x0010));
    coded.SetValue(split);
    Assert.Equal(raw, Decoded(new JPEGLSCodec().Decode, coded));
  }

  [Fact]
  public void JPEGLSStreamOfComponentPlanesDecodesToInterleavedPixels() {
    // 2x2 RGB coded by CharLS with interleave mode none, planes R {1,2,3,4}, G {10,20,30,40}, B {100,110,120,130}.
    byte[] stream = Convert.FromHexString("FFD8FFF700110800020002030111000211000311" + "00FFDA00080101000000005A98FFDA0008010200" +
      "000000070E004040FFDA00080103000000000000" + "01C60E004040FFD9");
    var fragment = new Fragment();
    fragment.SetByteValue(stream, new VL((uint)stream.Length));
    var planes = new SequenceOfFragments();
    planes.AddFragment(fragment);
    var coded = new DataElement(new Tag(0x7FE0, 0x0010));
    coded.SetValue(planes);
    // Output interleaves the samples of each pixel: R, G, B of the first pixel, then of the next.
    Assert.Equal(new byte[] { 1, 10, 100, 2, 20, 110, 3, 30, 120, 4, 40, 130 }, Decoded(new JPEGLSCodec().Decode, coded));
  }

  [Fact]
  public void CodeFailsOnShortInputAndOnLosslessJPEG() {
    using var codec = Set(new JPEGCodec(), Dims);
    byte[] raw = Image(1, 1);
    var output = new DataElement(new Tag(0x7FE0, 0x0010));
    // One byte short of a full 8-bit image, so coding fails.
    Assert.False(codec.Code(Helpers.Element(0x7FE0, 0x0010, VR.VRType.OB, new byte[raw.Length - 1]), output));
    codec.SetLossless(true);
    // Lossless mode must fail for this codec, and neither failure leaves fragments in the output
    // element.
    Assert.False(codec.Code(Helpers.Element(0x7FE0, 0x0010, VR.VRType.OB, raw), output));
    Assert.Null(output.GetSequenceOfFragments());
  }
}

}
