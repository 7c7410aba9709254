/*
 * Scans a set of files with the Scanner and checks which values it collects and how they are
 * looked up. The constructor writes three files for each scan: one explicit VR file with a
 * sequence and a private block, one implicit VR file and one plain text file. Tests also cover the
 * scanner's observer list. Commands are registered per event kind and removed by the tag that
 * AddObserver returns. A command is kept alive by the scanner alone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Xunit;

namespace gdcm.Tests {

public class ScannerTests {
  readonly string a, b, c;
  readonly FilenamesType files = new FilenamesType();
  // An undefined-length item with (0008,1150) UI "1.2", then the sequence delimiter.
  static readonly byte[] Sequence = { 0xFE, 0xFF, 0x00, 0xE0, 0xFF, 0xFF, 0xFF, 0xFF, 0x08, 0x00, 0x50, 0x11, (byte)'U', (byte)'I', 4, 0,
    (byte)'1', (byte)'.', (byte)'2', 0, 0xFE, 0xFF, 0x0D, 0xE0, 0, 0, 0, 0, 0xFE, 0xFF, 0xDD, 0xE0, 0, 0, 0, 0 };

  public ScannerTests() {
    string dir = Directory.CreateTempSubdirectory("gdcm-sharp").FullName;
    // File a uses explicit VR and holds the private creator ACME at (0009,0010), which owns
    // (0009,1001), plus a sequence before the patient name.
    a = Helpers.WriteDicom(Path.Combine(dir, "a.dcm"), "1.2.840.10008.1.2.1",
      (0x0008, 0x0060, "CS", Helpers.Pad("CT")), (0x0008, 0x1115, "SQ", Sequence), (0x0009, 0x0010, "LO", Helpers.Pad("ACME")),
      (0x0009, 0x1001, "LO", Helpers.Pad("secret")), (0x0010, 0x0010, "PN", Helpers.Pad("Doe^John")),
      (0x0020, 0x0013, "IS", Helpers.Pad("1")));
    // File b uses the implicit VR syntax UID, so WriteDicom writes its elements without VRs.
    b = Helpers.WriteDicom(Path.Combine(dir, "b.dcm"), "1.2.840.10008.1.2",
      (0x0008, 0x0060, "CS", Helpers.Pad("CT")), (0x0010, 0x0010, "PN", Helpers.Pad("Roe^Jane")),
      (0x0020, 0x0013, "IS", Helpers.Pad("2")));
    // c is not DICOM; it is scanned but gives no values.
    c = Path.Combine(dir, "c.txt");
    File.WriteAllText(c, "not a DICOM file");
    foreach (string f in new[] { a, b, c }) files.Add(f);
  }

  [Fact]
  public void ScanReadsPublicAndPrivateTagValuesAndSkipsSkipTags() {
    using SmartPtrScan s = Scanner.New();
    Tag modality = new Tag(0x0008, 0x0060), name = new Tag(0x0010, 0x0010), instance = new Tag(0x0020, 0x0013);
    var owned = new PrivateTag(0x0009, 0x0001, "ACME");
    s.AddTag(modality);
    s.AddTag(name);
    s.AddTag(instance);
    // The instance number is both requested and skipped; skipping wins, so its value comes back
    // null.
    s.AddSkipTag(instance);
    // Looked up by creator ACME and element 0x01, which is the value stored at (0009,1001).
    s.AddPrivateTag(owned);
    Assert.True(s.Scan(files));

    // All three files are listed, but only the two DICOM files become keys, in the order given.
    Assert.Equal(3, s.GetFilenames().Count);
    Assert.True(s.IsKey(a));
    Assert.False(s.IsKey(c));
    FilenamesType keys = s.GetKeys();
    Assert.Equal(new[] { a, b }, new[] { keys[0], keys[1] });
    Assert.Equal(2, keys.Count);
    Assert.Equal("Roe^Jane", s.GetValue(b, name));
    Assert.Equal("secret", s.GetValue(a, owned));
    Assert.Null(s.GetValue(a, instance));
    ValuesType modalities = s.GetValues(modality);
    // GetValues holds distinct values, so CT from both files counts once.
    Assert.Equal(1, modalities.Count);
    Assert.True(modalities.Contains("CT"));
    Assert.True(s.GetValues().Contains("Doe^John"));
    Assert.Equal(b, s.GetFilenameFromTagToValue(name, "Roe^Jane"));
    Assert.Null(s.GetFilenameFromTagToValue(name, "Nobody"));
    Assert.Equal(2, s.GetAllFilenamesFromTagToValue(modality, "CT").Count);
    FilenamesType ordered = s.GetOrderedValues(name);
    Assert.Equal(new[] { "Doe^John", "Roe^Jane" }, new[] { ordered[0], ordered[1] });
    // One tab-separated row per file, with columns for modality, name, instance and private value.
    // The skipped instance stays empty, and c has only empty columns.
    Assert.Equal($"{a}\tCT\tDoe^John\t\tsecret\n{b}\tCT\tRoe^Jane\t\t\n{c}\t\t\t\t\n", Helpers.Written(os => s.PrintTable(os)));
    Assert.Contains($"{b}\n  (0008,0060) -> [CT]\n  (0010,0010) -> [Roe^Jane]\n", s.toString());
  }

  [Fact]
  public void UndefinedLengthUNIsReadAsImplicitVR() {
    // An undefined-length item with (0009,1002) "ABCD" in Implicit VR, then the sequence delimiter.
    byte[] implicitItem = { 0xFE, 0xFF, 0x00, 0xE0, 0xFF, 0xFF, 0xFF, 0xFF, 0x09, 0x00, 0x02, 0x10, 4, 0, 0, 0, (byte)'A', (byte)'B', (byte)'C', (byte)'D',
      0xFE, 0xFF, 0x0D, 0xE0, 0, 0, 0, 0, 0xFE, 0xFF, 0xDD, 0xE0, 0, 0, 0, 0 };
    // The UN value has undefined length and an implicit VR item, so the patient name after it is
    // read only if the scanner finds the end of that value.
    string file = Helpers.WriteDicom(Path.Combine(Path.GetDirectoryName(a), "un.dcm"), "1.2.840.10008.1.2.1",
      (0x0008, 0x0060, "CS", Helpers.Pad("CT")), (0x0009, 0x0010, "LO", Helpers.Pad("PRIV")), (0x0009, 0x1001, "UN", implicitItem),
      (0x0010, 0x0010, "PN", Helpers.Pad("Smith^Jo")));
    Assert.Equal(new[] { "CT", "Smith^Jo" }, Helpers.Values(file, new Tag(0x0008, 0x0060), new Tag(0x0010, 0x0010)));
  }

  [Fact]
  public void ObserverOfAnyEventSeesStartThenAnIterationPerFile() {
    using SmartPtrScan s = Scanner.New();
    var any = new Recorder();
    var starts = new Recorder();
    // The returned tag identifies this observer for GetCommand and RemoveObserver.
    uint tag = s.AddObserver(new AnyEvent(), any);
    s.AddObserver(new StartEvent(), starts);
    // The full collections that follow show that a command referenced only by the scanner still
    // receives events.
    List<string> dropped = ObserveStart(s);
    GC.Collect();
    GC.WaitForPendingFinalizers();
    GC.Collect();
    Assert.True(s.HasObserver(new IterationEvent()));
    s.Scan(files);
    Assert.Equal(new[] { "StartEvent" }, dropped);
    // AnyEvent matches every kind: one start, then one iteration for each file, c included.
    Assert.Equal(new[] { "StartEvent", "IterationEvent", "IterationEvent", "IterationEvent" }, any.Seen);
    Assert.Equal(new[] { "StartEvent" }, starts.Seen);
    Assert.NotNull(s.GetCommand(tag));
    s.RemoveObserver(tag);
    Assert.Null(s.GetCommand(tag));
    // Only the AnyEvent observer handled iteration events, so none remain after removing it, while
    // the two start observers stay.
    Assert.False(s.HasObserver(new IterationEvent()));
    Assert.True(s.HasObserver(new StartEvent()));
    // A manual invoke reaches the remaining start observers, bringing starts to two events.
    s.InvokeEvent(new StartEvent());
    Assert.Equal(2, starts.Seen.Count);
    s.RemoveAllObservers();
    Assert.False(s.HasObserver(new StartEvent()));
  }

  // A command that only the scanner holds still hears its events.
  [MethodImpl(MethodImplOptions.NoInlining)]
  static List<string> ObserveStart(SmartPtrScan s) {
    // NoInlining keeps this local out of the test's own frame, so after return only the scanner
    // references the command; only its list of names goes back.
    var command = new Recorder();
    s.AddObserver(new StartEvent(), command);
    return command.Seen;
  }

  [Fact]
  public void EventsCheckTheirKind() {
    Assert.False(new StartEvent().CheckEvent(new IterationEvent()));
    // AnyEvent accepts any kind, while a specific event accepts only its own kind.
    Assert.True(new AnyEvent().CheckEvent(new StartEvent()));
    Assert.True(new IterationEvent().CheckEvent(new IterationEvent()));
    // MakeObject returns a new event of the same kind, which CheckEvent then accepts.
    Event made = new IterationEvent().MakeObject();
    Assert.Equal("IterationEvent", made.GetEventName());
    Assert.True(new IterationEvent().CheckEvent(made));
  }
}

}
