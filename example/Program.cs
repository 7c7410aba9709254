// Transcodes a DICOM file into the transfer syntax named on the command line, then prints the
// result's Transfer Syntax UID as the Scanner reads it.
using System;
using gdcm;

if (args.Length < 2 || !Enum.TryParse(args[1], out TransferSyntax.TSType syntax)) {
  Console.Error.WriteLine("usage: example INPUT.dcm SYNTAX [OUTPUT.dcm]\nSYNTAX: " + string.Join(", ", Enum.GetNames<TransferSyntax.TSType>()));
  return 2;
}
string output = args.Length > 2 ? args[2] : args[0] + "." + args[1] + ".dcm";
using SmartPtrFCTS change = FileChangeTransferSyntax.New();
change.SetInputFileName(args[0]);
change.SetOutputFileName(output);
change.SetTransferSyntax(new TransferSyntax(syntax));
if (!change.Change()) {
  Console.Error.WriteLine($"cannot transcode {args[0]} to {args[1]}");
  return 1;
}
using SmartPtrScan scanner = Scanner.New();
var syntaxUid = new Tag(0x0002, 0x0010);
scanner.AddTag(syntaxUid);
var files = new FilenamesType();
files.Add(output);
scanner.Scan(files);
Console.WriteLine($"{output}: {scanner.GetValue(output, syntaxUid)}");
return 0;
