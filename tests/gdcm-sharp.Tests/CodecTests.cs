using System;
using Xunit;
using TSType = gdcm.TransferSyntax.TSType;

namespace gdcm.Tests {

public class CodecTests {
  static readonly uint[] Dims = { 16, 12, 2 };

  // A smooth multi-frame image; 16-bit samples stay within 12 bits.
  static byte[] Image(int samples, int bytes) {
    var raw = new byte[Dims[0] * Dims[1] * Dims[2] * samples * bytes];
    for (int i = 0; i < raw.Length / bytes; i++) {
      int p = i / samples, v = (p % 16 * 8 + p / 16 % 12 * 5 + p / 192 * 20 + i % samples * 30) * (bytes == 2 ? 13 : 1);
      raw[i * bytes] = (byte)v;
      if (bytes == 2) raw[i * bytes + 1] = (byte)(v >> 8);
    }
    return raw;
  }

  static DataElement Coded(Func<DataElement, DataElement, bool> code, byte[] raw) {
    var coded = new DataElement(new Tag(0x7FE0, 0x0010));
    Assert.True(code(Helpers.Element(0x7FE0, 0x0010, VR.VRType.OW, raw), coded));
    Assert.Equal(Dims[2], coded.GetSequenceOfFragments().GetNumberOfFragments());
    return coded;
  }

  static byte[] Decoded(Func<DataElement, DataElement, bool> decode, DataElement coded) {
    var decoded = new DataElement(new Tag(0x7FE0, 0x0010));
    Assert.True(decode(coded, decoded));
    return Helpers.Bytes(decoded);
  }

  static TSType HeaderSyntax(ImageCodec codec, DataElement coded) {
    var ts = new TransferSyntax(TSType.ImplicitVRLittleEndian);
    SWIGTYPE_p_std__istream frame = gdcm.NewInputStream(Helpers.Bytes(coded.GetSequenceOfFragments().GetFragment(0)));
    Assert.True(codec.GetHeaderInfo(frame, ts));
    gdcm.DeleteInputStream(frame);
    return ts.GetTSType();
  }

  [Fact]
  public void JPEGCodes8BitFramesWithinSmallError() {
    using var codec = new JPEGCodec();
    codec.SetDimensions(Dims);
    Assert.True(codec.CanCode(new TransferSyntax(TSType.JPEGBaselineProcess1)));
    Assert.False(codec.CanCode(new TransferSyntax(TSType.JPEGLSLossless)));
    byte[] raw = Image(1, 1);
    DataElement coded = Coded(codec.Code, raw);
    byte[] back = Decoded(new JPEGCodec().Decode, coded);
    Assert.Equal(raw.Length, back.Length);
    for (int i = 0; i < raw.Length; i++) Assert.InRange(back[i] - raw[i], -3, 3);
    Assert.Equal(TSType.JPEGBaselineProcess1, HeaderSyntax(new JPEGCodec(), coded));
  }

  [Fact]
  public void JPEG2000ReversibleGivesTheSameRGBBytesBack() {
    using var codec = new JPEG2000Codec();
    codec.SetDimensions(Dims);
    codec.SetPixelFormat(new PixelFormat(3, 16, 12, 11, 0));
    byte[] raw = Image(3, 2);
    DataElement coded = Coded(codec.Code, raw);
    Assert.Equal(raw, Decoded(new JPEG2000Codec().Decode, coded));
    Assert.Equal(TSType.JPEG2000Lossless, HeaderSyntax(new JPEG2000Codec(), coded));
  }

  [Fact]
  public void JPEGLSLosslessAndNearLossless() {
    using var codec = new JPEGLSCodec();
    codec.SetDimensions(Dims);
    codec.SetPixelFormat(new PixelFormat(1, 16, 12, 11, 0));
    byte[] raw = Image(1, 2);
    Assert.Equal(raw, Decoded(new JPEGLSCodec().Decode, Coded(codec.Code, raw)));

    codec.SetLossless(false);
    codec.SetLossyError(2);
    var nearCodec = JPEGLSCodec.Cast(codec.Clone());
    Assert.False(nearCodec.GetLossless());
    DataElement coded = Coded(nearCodec.Code, raw);
    byte[] back = Decoded(new JPEGLSCodec().Decode, coded);
    for (int i = 0; i < raw.Length; i += 2) Assert.InRange(BitConverter.ToUInt16(back, i) - BitConverter.ToUInt16(raw, i), -2, 2);
    Assert.Equal(TSType.JPEGLSNearLossless, HeaderSyntax(new JPEGLSCodec(), coded));
  }

  [Fact]
  public void CodeFailsOnShortInputAndOnLosslessJPEG() {
    using var codec = new JPEGCodec();
    codec.SetDimensions(Dims);
    byte[] raw = Image(1, 1);
    var output = new DataElement(new Tag(0x7FE0, 0x0010));
    Assert.False(codec.Code(Helpers.Element(0x7FE0, 0x0010, VR.VRType.OB, new byte[raw.Length - 1]), output));
    codec.SetLossless(true);
    Assert.False(codec.Code(Helpers.Element(0x7FE0, 0x0010, VR.VRType.OB, raw), output));
    Assert.Null(output.GetSequenceOfFragments());
  }
}

}
