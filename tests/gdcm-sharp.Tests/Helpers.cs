using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace gdcm.Tests {

static class Helpers {
  public static DataElement Element(ushort group, ushort element, VR.VRType vr, byte[] bytes) {
    var de = new DataElement(new Tag(group, element));
    de.SetVR(new VR(vr));
    de.SetByteValue(bytes, new VL((uint)bytes.Length));
    return de;
  }

  public static DataElement Text(ushort group, ushort element, VR.VRType vr, string text) {
    return Element(group, element, vr, Encoding.ASCII.GetBytes(text));
  }

  public static byte[] Pad(string text) {
    return Encoding.ASCII.GetBytes(text.Length % 2 == 0 ? text : text + " ");
  }

  // Writes a Part 10 file: preamble, DICM, the Transfer Syntax UID, then the given elements.
  public static string WriteDicom(string path, string syntaxUid, params (ushort group, ushort element, string vr, byte[] value)[] elements) {
    bool explicitVR = syntaxUid != "1.2.840.10008.1.2";
    using var w = new BinaryWriter(File.Create(path));
    w.Write(new byte[128]);
    w.Write(Encoding.ASCII.GetBytes("DICM"));
    WriteElement(w, true, (2, 0x10, "UI", Pad(syntaxUid)));
    foreach (var e in elements) WriteElement(w, explicitVR, e);
    return path;
  }

  static void WriteElement(BinaryWriter w, bool explicitVR, (ushort group, ushort element, string vr, byte[] value) e) {
    bool longLength = !explicitVR || e.vr == "OB" || e.vr == "OW" || e.vr == "SQ" || e.vr == "UN";
    w.Write(e.group);
    w.Write(e.element);
    if (explicitVR) w.Write(Encoding.ASCII.GetBytes(e.vr + (longLength ? "\0\0" : "")));
    // A sequence or a UN is written with undefined length; its value ends with the delimiter.
    if (longLength) w.Write(e.vr == "SQ" || e.vr == "UN" ? uint.MaxValue : (uint)e.value.Length); else w.Write((ushort)e.value.Length);
    w.Write(e.value);
  }

  // The text that write puts into a native output stream.
  public static string Written(Action<SWIGTYPE_p_std__ostream> write) {
    SWIGTYPE_p_std__ostream os = gdcm.NewOutputStream();
    write(os);
    string text = Encoding.UTF8.GetString(gdcm.GetOutputStreamBytes(os));
    gdcm.DeleteOutputStream(os);
    return text;
  }

  // The file's values of the tags, read with the Scanner.
  public static string[] Values(string file, params Tag[] tags) {
    using SmartPtrScan s = Scanner.New();
    foreach (Tag t in tags) s.AddTag(t);
    var files = new FilenamesType();
    files.Add(file);
    s.Scan(files);
    return Array.ConvertAll(tags, t => s.GetValue(file, t));
  }

  public static byte[] Bytes(DataElement de) {
    ByteValue bv = de.GetByteValue();
    var buffer = new byte[bv.GetLength().GetValueLength()];
    bv.GetBuffer(buffer, (uint)buffer.Length);
    return buffer;
  }
}

// Records the names of the events that reach it.
class Recorder : Command {
  public readonly List<string> Seen = new List<string>();
  public override void Execute(Event event_) {
    Seen.Add(event_.GetEventName());
  }
}

}
