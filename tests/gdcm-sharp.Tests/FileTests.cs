/*
 * Exercises whole-file operations. FileChangeTransferSyntax transcodes a small two-frame signed
 * image and back, and FileStreamer appends pixel data or private group elements into a copy of a
 * template file. Files are written by Helpers.WriteDicom into a temporary directory for each
 * instance. They are read back with the Scanner through Helpers.Values, or by comparing trailing
 * bytes, which works because pixel data is the last element. Each changer or streamer is given its
 * input, output and syntax before Change or a Start call.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;
using TSType = gdcm.TransferSyntax.TSType;

namespace gdcm.Tests {

public class FileTests {
  /// <summary>
  /// xUnit builds a new instance for each test, so each test gets its own directory.
  /// </summary>
  readonly string dir = Directory.CreateTempSubdirectory("gdcm-sharp").FullName;
  static readonly Tag SyntaxUid = new Tag(0x0002, 0x0010), PatientName = new Tag(0x0010, 0x0010), PixelData = new Tag(0x7FE0, 0x0010);
  static readonly PrivateTag Owned = new PrivateTag(0x0011, 0x0001, "STREAM");
  // Two frames of 10x8 signed 16-bit samples, 12 of them stored.
  static readonly byte[] Pixels = Enumerable.Range(0, 160).SelectMany(i => BitConverter.GetBytes((short)(i * 25 % 4096 - 2048))).ToArray();

  static byte[] US(ushort v) {
    return BitConverter.GetBytes(v);
  }

  string Image() {
    // 8 rows, 10 columns, 2 frames, 16 bits allocated, 12 stored, high bit 11, signed. Pixel data
    // comes last, so the file ends with Pixels.
    return Helpers.WriteDicom(Path.Combine(dir, "image.dcm"), "1.2.840.10008.1.2.1",
      (0x0010, 0x0010, "PN", Helpers.Pad("Doe^John")), (0x0028, 0x0002, "US", US(1)),
      (0x0028, 0x0004, "CS", Helpers.Pad("MONOCHROME2")), (0x0028, 0x0008, "IS", Helpers.Pad("2")),
      (0x0028, 0x0010, "US", US(8)), (0x0028, 0x0011, "US", US(10)), (0x0028, 0x0100, "US", US(16)),
      (0x0028, 0x0101, "US", US(12)), (0x0028, 0x0102, "US", US(11)), (0x0028, 0x0103, "US", US(1)),
      (0x7FE0, 0x0010, "OW", Pixels));
  }

  static SmartPtrFCTS Changer(string input, string output, TSType ts) {
    // Returned to the caller, which disposes it with using.
    SmartPtrFCTS fcts = FileChangeTransferSyntax.New();
    fcts.SetTransferSyntax(new TransferSyntax(ts));
    fcts.SetInputFileName(input);
    fcts.SetOutputFileName(output);
    return fcts;
  }

  [Fact]
  public void TranscodesToJPEGLSLosslessAndBackToTheSamePixels() {
    string coded = Path.Combine(dir, "ls.dcm"), back = Path.Combine(dir, "back.dcm");
    using SmartPtrFCTS fcts = Changer(Image(), coded, TSType.JPEGLSLossless);
    var seen = new Recorder();
    fcts.AddObserver(new AnyEvent(), seen);
    Assert.True(fcts.Change());
    // One start event, then two iteration events for the two-frame image.
    Assert.Equal(new[] { "StartEvent", "IterationEvent", "IterationEvent" }, seen.Seen);
    Assert.Equal(new[] { "1.2.840.10008.1.2.4.80", "Doe^John" }, Helpers.Values(coded, SyntaxUid, PatientName));

    using SmartPtrFCTS decoder = Changer(coded, back, TSType.ExplicitVRLittleEndian);
    Assert.True(decoder.Change());
    Assert.Equal("1.2.840.10008.1.2.1", Helpers.Values(back, SyntaxUid)[0]);
    // Decoding back to explicit VR little endian must put the original 320 pixel bytes at the very
    // end of the file.
    Assert.Equal(Pixels, File.ReadAllBytes(back)[^Pixels.Length..]);
  }

  [Fact]
  public void TranscodesToJPEG2000AndFailsOnUnreadableInputOrUnsupportedSyntax() {
    string image = Image(), coded = Path.Combine(dir, "j2k.dcm");
    using SmartPtrFCTS fcts = Changer(image, coded, TSType.JPEG2000);
    // The codec the changer will use; changing its settings before Change alters how the changer
    // codes, here making it irreversible.
    JPEG2000Codec codec = JPEG2000Codec.Cast(fcts.GetCodec());
    codec.SetReversible(false);
    codec.SetRate(0, 4);
    Assert.True(fcts.Change());
    Assert.Equal("1.2.840.10008.1.2.4.91", Helpers.Values(coded, SyntaxUid)[0]);

    // The same changer is reused. A missing input makes Change fail, and a syntax with no codec
    // here gives a null GetCodec and a failing Change.
    fcts.SetInputFileName(Path.Combine(dir, "missing.dcm"));
    Assert.False(fcts.Change());
    fcts.SetInputFileName(image);
    fcts.SetTransferSyntax(new TransferSyntax(TSType.JPEGLosslessProcess14));
    Assert.Null(fcts.GetCodec());
    Assert.False(fcts.Change());
  }

  SmartPtrFStreamer Streamer(string output) {
    SmartPtrFStreamer fs = FileStreamer.New();
    // The template holds only the patient name, written in explicit VR little endian.
    fs.SetTemplateFileName(Helpers.WriteDicom(Path.Combine(dir, "template.dcm"), "1.2.840.10008.1.2.1", (0x0010, 0x0010, "PN", Helpers.Pad("Doe^John"))));
    fs.SetOutputFileName(output);
    return fs;
  }

  [Fact]
  public void StreamsPixelDataInThreeAppendsIntoTheTemplate() {
    string output = Path.Combine(dir, "streamed.dcm");
    using SmartPtrFStreamer fs = Streamer(output);
    // The check accepts pixel data, which the template lacks, and rejects the patient name, which
    // the template already has.
    Assert.True(fs.CheckDataElement(PixelData));
    Assert.False(fs.CheckDataElement(PatientName));
    Assert.True(fs.StartDataElement(PixelData));
    // Three appends of bytes 0-99, 100-199 and 200-299 must land in order, so the file ends with
    // the first 300 bytes of Pixels.
    for (int i = 0; i < 3; i++) Assert.True(fs.AppendToDataElement(PixelData, Pixels[(i * 100)..(i * 100 + 100)], 100));
    Assert.True(fs.StopDataElement(PixelData));
    Assert.Equal("Doe^John", Helpers.Values(output, PatientName)[0]);
    Assert.Equal(Pixels[..300], File.ReadAllBytes(output)[^300..]);
  }

  [Fact]
  public void GroupStreamingSplitsAPrivateBlockIntoElementsOfMaxSize() {
    string output = Path.Combine(dir, "group.dcm");
    using SmartPtrFStreamer fs = Streamer(output);
    // Max size 4 and start offset 1: elements begin at (0011,1001) plus 1, that is (0011,1002),
    // and the creator STREAM goes into (0011,0010).
    Assert.True(fs.StartGroupDataElement(Owned, 4, 1));
    // Bytes carry over between appends: ABCDEFG plus HIJ, 10 bytes in all, split into ABCD, EFGH
    // and IJ, leaving (0011,1005) absent.
    Assert.True(fs.AppendToGroupDataElement(Owned, Encoding.ASCII.GetBytes("ABCDEFG"), 7));
    Assert.True(fs.AppendToGroupDataElement(Owned, Encoding.ASCII.GetBytes("HIJ"), 3));
    Assert.True(fs.StopGroupDataElement(Owned));
    Assert.Equal(new[] { "STREAM", "ABCD", "EFGH", "IJ", null },
      Helpers.Values(output, new Tag(0x0011, 0x0010), new Tag(0x0011, 0x1002), new Tag(0x0011, 0x1003), new Tag(0x0011, 0x1004), new Tag(0x0011, 0x1005)));
    // The block ends at (0011,10FF): an offset or an append that would pass it fails.
    Assert.False(fs.StartGroupDataElement(Owned, 2, 0xFF));
    // Offset 0xFF would start at (0011,1100), past the block; 0xFD starts at (0011,10FE), which
    // leaves room for two 2-byte elements.
    Assert.True(fs.StartGroupDataElement(Owned, 2, 0xFD));
    // Six bytes need three elements, the third at (0011,1100), so the append fails, yet KL and MN
    // are still written on stop.
    Assert.False(fs.AppendToGroupDataElement(Owned, Encoding.ASCII.GetBytes("KLMNOP"), 6));
    Assert.True(fs.StopGroupDataElement(Owned));
    Assert.Equal(new[] { "KL", "MN", null }, Helpers.Values(output, new Tag(0x0011, 0x10FE), new Tag(0x0011, 0x10FF), new Tag(0x0011, 0x1100)));
  }

  [Fact]
  public void CheckedMissingTemplateMakesStartFail() {
    using SmartPtrFStreamer fs = FileStreamer.New();
    fs.SetTemplateFileName(Path.Combine(dir, "missing.dcm"));
    fs.SetOutputFileName(Path.Combine(dir, "never.dcm"));
    // With the check on, a template that does not exist makes both kinds of start fail.
    fs.CheckTemplateFileName(true);
    Assert.False(fs.StartDataElement(PixelData));
    Assert.False(fs.StartGroupDataElement(Owned));
  }
}

}
