/*
 * Checks coding of data sets to the DICOM JSON model and decoding back. JSON.Code writes to a
 * native output stream captured by Helpers.Written, and Decode reads text into a DataSet through a
 * native input stream. Round trips compare both the element bytes and the re-coded text. Coding
 * and decoding therefore have to agree on trimming, on splitting multiple values, on person name
 * groups and on base64 binary. The failure tests expect Code and Decode to return false on bad
 * input.
 */
using System;
using System.Text;
using Xunit;

namespace gdcm.Tests {

public class JSONTests {

  static bool Decode(JSON json, string text, DataSet ds) {
    // The native stream is deleted after Decode, whether or not decoding succeeded.
    SWIGTYPE_p_std__istream input = gdcm.NewInputStream(Encoding.UTF8.GetBytes(text));
    bool ok = json.Decode(input, ds);
    gdcm.DeleteInputStream(input);
    return ok;
  }

  static SequenceOfItems TwoItems() {
    var sq = new SequenceOfItems();
    for (int i = 1; i <= 2; i++) {
      var item = new Item();
      // The items carry 1.2.1 and 1.2.2 under the same tag, so their order can be checked.
      item.InsertDataElement(Helpers.Text(0x0008, 0x1150, VR.VRType.UI, "1.2." + i));
      sq.AddItem(item);
    }
    return sq;
  }

  [Fact]
  public void CodesADataSetToDICOMJSONAndDecodesItBack() {
    var ds = new DataSet();
    ds.Insert(Helpers.Text(0x0010, 0x0010, VR.VRType.PN, "Doe^John"));
    // The backslash separates two values and the trailing pad space is trimmed, giving A1 and B2;
    // the UI below loses its trailing NUL the same way.
    ds.Insert(Helpers.Text(0x0010, 0x1000, VR.VRType.LO, "A1\\B2 "));
    ds.Insert(Helpers.Text(0x0008, 0x0018, VR.VRType.UI, "1.2.3.4\0"));
    ds.Insert(Helpers.Element(0x0028, 0x0010, VR.VRType.US, BitConverter.GetBytes((ushort)512)));
    ds.Insert(Helpers.Element(0x0042, 0x0011, VR.VRType.OB, new byte[] { 1, 2, 3, 4, 5 }));
    var sequence = new DataElement(new Tag(0x0008, 0x1115));
    sequence.SetVR(new VR(VR.VRType.SQ));
    sequence.SetValue(TwoItems());
    ds.Insert(sequence);

    var json = new JSON();
    string text = Helpers.Written(os => Assert.True(json.Code(ds, os)));
    // Keys come out in tag order, not insertion order; US becomes a JSON number and OB becomes
    // base64 InlineBinary.
    Assert.Equal("{\"00080018\":{\"Value\":[\"1.2.3.4\"],\"vr\":\"UI\"},"
      + "\"00081115\":{\"Value\":[{\"00081150\":{\"Value\":[\"1.2.1\"],\"vr\":\"UI\"}},{\"00081150\":{\"Value\":[\"1.2.2\"],\"vr\":\"UI\"}}],\"vr\":\"SQ\"},"
      + "\"00100010\":{\"Value\":[{\"Alphabetic\":\"Doe^John\"}],\"vr\":\"PN\"},"
      + "\"00101000\":{\"Value\":[\"A1\",\"B2\"],\"vr\":\"LO\"},"
      + "\"00280010\":{\"Value\":[512],\"vr\":\"US\"},"
      + "\"00420011\":{\"InlineBinary\":\"AQIDBAU=\",\"vr\":\"OB\"}}", text);

    var back = new DataSet();
    Assert.True(Decode(json, text, back));
    Assert.Equal("Doe^John", Encoding.ASCII.GetString(Helpers.Bytes(back.GetDataElement(new Tag(0x0010, 0x0010)))));
    // Decoding rejoins the values with a backslash and adds no padding.
    Assert.Equal("A1\\B2", Encoding.ASCII.GetString(Helpers.Bytes(back.GetDataElement(new Tag(0x0010, 0x1000)))));
    Assert.Equal(512, BitConverter.ToUInt16(Helpers.Bytes(back.GetDataElement(new Tag(0x0028, 0x0010))), 0));
    Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, Helpers.Bytes(back.GetDataElement(new Tag(0x0042, 0x0011))));
    // Re-coding the decoded set must reproduce the first text exactly.
    Assert.Equal(text, Helpers.Written(os => json.Code(back, os)));

    json.PrettyPrintOn();
    Assert.True(json.GetPrettyPrint());
    // Pretty printing puts each key and value on its own line, indented two spaces per level.
    Assert.StartsWith("{\n  \"00080018\": {\n    \"Value\": [\n      \"1.2.3.4\"", Helpers.Written(os => json.Code(back, os)));
  }

  [Fact]
  public void TextValuesATAndPersonNameGroupsFollowTheModel() {
    var ds = new DataSet();
    // LT holds a single value: the backslash is not a separator and the leading spaces stay, with
    // the backslash escaped in the JSON.
    ds.Insert(Helpers.Text(0x0010, 0x4000, VR.VRType.LT, "  see C:\\dir"));
    // The AT bytes are little-endian group 0x0018 then element 0x1063, written as 00181063.
    ds.Insert(Helpers.Element(0x0028, 0x0009, VR.VRType.AT, new byte[] { 0x18, 0x00, 0x63, 0x10 }));
    // The = splits the name into Alphabetic and Ideographic groups.
    ds.Insert(Helpers.Text(0x0010, 0x0010, VR.VRType.PN, "Yamada^Tarou=YAMADA^TAROU"));
    var json = new JSON();
    string text = Helpers.Written(os => Assert.True(json.Code(ds, os)));
    Assert.Equal("{\"00100010\":{\"Value\":[{\"Alphabetic\":\"Yamada^Tarou\",\"Ideographic\":\"YAMADA^TAROU\"}],\"vr\":\"PN\"},"
      + "\"00104000\":{\"Value\":[\"  see C:\\\\dir\"],\"vr\":\"LT\"},"
      + "\"00280009\":{\"Value\":[\"00181063\"],\"vr\":\"AT\"}}", text);

    var back = new DataSet();
    Assert.True(Decode(json, text, back));
    Assert.Equal(new byte[] { 0x18, 0x00, 0x63, 0x10 }, Helpers.Bytes(back.GetDataElement(new Tag(0x0028, 0x0009))));
    Assert.Equal("Yamada^Tarou=YAMADA^TAROU", Encoding.ASCII.GetString(Helpers.Bytes(back.GetDataElement(new Tag(0x0010, 0x0010)))));
  }

  [Fact]
  public void EmptyValuesKeepTheirPlace() {
    var ds = new DataSet();
    ds.Insert(Helpers.Text(0x0008, 0x0008, VR.VRType.CS, "\\B\\"));
    var json = new JSON();
    string text = Helpers.Written(os => Assert.True(json.Code(ds, os)));
    // Each empty value between backslashes is coded as null, so all three positions are kept.
    Assert.Equal("{\"00080008\":{\"Value\":[null,\"B\",null],\"vr\":\"CS\"}}", text);
    var back = new DataSet();
    Assert.True(Decode(json, text, back));
    Assert.Equal("\\B\\", Encoding.ASCII.GetString(Helpers.Bytes(back.GetDataElement(new Tag(0x0008, 0x0008)))));
  }

  [Fact]
  public void CodeOfTextThatIsNotUTF8ReturnsFalse() {
    var ds = new DataSet();
    ds.Insert(Helpers.Text(0x0008, 0x0005, VR.VRType.CS, "ISO_IR 100"));
    // The character set is ISO_IR 100 and the name holds byte 0xFC, which never occurs in UTF-8;
    // Code returns false and writes nothing.
    ds.Insert(Helpers.Element(0x0010, 0x0010, VR.VRType.PN, new byte[] { (byte)'M', 0xFC, (byte)'l', (byte)'l', (byte)'e', (byte)'r', (byte)'^', (byte)'H' }));
    Assert.Equal("", Helpers.Written(os => Assert.False(new JSON().Code(ds, os))));
  }

  [Fact]
  public void DecodeOfMalformedJSONReturnsFalse() {
    var json = new JSON();
    // Truncated text, a top-level array, a non-hex tag, an element without vr and a string in a US
    // value must each fail.
    foreach (string bad in new[] { "{\"00100010\":", "[1]", "{\"0010001X\":{\"vr\":\"PN\"}}", "{\"00100010\":{}}", "{\"00280010\":{\"vr\":\"US\",\"Value\":[\"x\"]}}" })
      Assert.False(Decode(json, bad, new DataSet()));
  }

  [Fact]
  public void SequencePrintWritesTheTextOfToString() {
    using SmartPtrSQ sq = new SmartPtrSQ(TwoItems());
    // Print and toString must give the same text, with items numbered from 1.
    string printed = Helpers.Written(os => sq.Print(os));
    Assert.Equal("Item 1 #undefined\n  (0008,1150) UI #5 [1.2.1]\nItem 2 #undefined\n  (0008,1150) UI #5 [1.2.2]\n", printed);
    Assert.Equal(sq.toString(), printed);
  }
}

}
