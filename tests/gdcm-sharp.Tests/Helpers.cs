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

  public static byte[] Bytes(DataElement de) {
    ByteValue bv = de.GetByteValue();
    var buffer = new byte[bv.GetLength().GetValueLength()];
    bv.GetBuffer(buffer, (uint)buffer.Length);
    return buffer;
  }
}

}
