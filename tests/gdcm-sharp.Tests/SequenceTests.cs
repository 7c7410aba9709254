/*
 * Exercises SequenceOfItems and SequenceOfFragments through their smart pointer wrappers. The
 * tests add, index, remove and measure contents, share one native object between several wrappers
 * and pass null arguments. GetItem counts from 1 and GetFragment from 0, as the assertions on
 * out-of-range indexes show.
 */
using System;
using Xunit;

namespace gdcm.Tests {

public class SequenceTests {
  [Fact]
  public void SequenceOfItemsAddsFindsAndRemovesItems() {
    using SmartPtrSQ sq = SequenceOfItems.New();
    Assert.True(sq.IsEmpty());
    // A new sequence has no items and undefined length.
    Assert.True(sq.IsUndefinedLength());
    var item = new Item();
    item.InsertDataElement(Helpers.Text(0x0010, 0x0010, VR.VRType.PN, "Doe^John"));
    sq.AddItem(item);
    // The returned item lives in the sequence, so filling it after adding shows up through
    // GetItem(2).
    sq.AddNewUndefinedLengthItem().InsertDataElement(Helpers.Text(0x0010, 0x0020, VR.VRType.LO, "ID7"));
    Assert.Equal(2u, sq.GetNumberOfItems());
    Assert.Equal("ID7", System.Text.Encoding.ASCII.GetString(Helpers.Bytes(sq.GetItem(2).GetDataElement(new Tag(0x0010, 0x0020)))));
    Assert.True(sq.FindDataElement(new Tag(0x0010, 0x0010)));
    Assert.False(sq.FindDataElement(new Tag(0x0010, 0x0030)));
    Assert.Contains("(0010,0010) PN #8 [Doe^John]", sq.toString());

    // Items count from 1, so index 0 and index 3 of two items are out of range.
    Assert.Null(sq.GetItem(0));
    Assert.False(sq.RemoveItemByIndex(0));
    Assert.False(sq.RemoveItemByIndex(3));
    Assert.True(sq.RemoveItemByIndex(1));
    Assert.False(sq.FindDataElement(new Tag(0x0010, 0x0010)));

    // Setting a length clears the undefined flag; the property reads and writes that same length.
    sq.SetLength(new VL(20));
    Assert.False(sq.IsUndefinedLength());
    Assert.Equal(20u, sq.SequenceLengthField.GetValueLength());
    sq.SequenceLengthField = new VL(8);
    Assert.Equal(8u, sq.GetLength().GetValueLength());
    sq.SetLengthToUndefined();
    Assert.True(sq.GetPointer().IsUndefinedLength());

    // Copies of the smart pointer share the sequence, and so does a wrapper of its pointee.
    var shared = new SmartPtrSQ(sq);
    // Growing to three items through one pointer is seen through the copy.
    sq.SetNumberOfItems(3);
    Assert.Equal(3u, shared.GetNumberOfItems());
    // Clearing through the dereferenced sequence empties what both pointers see.
    sq.__deref__().Clear();
    Assert.True(shared.IsEmpty());
  }

  [Fact]
  public void AnItemOrFragmentHandedOutStaysInPlaceWhileMoreAreAdded() {
    using SmartPtrSQ sq = SequenceOfItems.New();
    Item first = sq.AddNewUndefinedLengthItem();
    // After 64 more adds, writing through first must still reach item 1, so growth does not
    // invalidate handed-out items.
    for (int i = 0; i < 64; i++) sq.AddNewUndefinedLengthItem();
    first.InsertDataElement(Helpers.Text(0x0010, 0x0010, VR.VRType.PN, "Doe^John"));
    Assert.NotNull(sq.GetItem(1).GetDataElement(new Tag(0x0010, 0x0010)));
    using SmartPtrFrag sf = SequenceOfFragments.New();
    sf.AddFragment(new Fragment());
    Fragment fragment = sf.GetFragment(0);
    // ComputeByteLength of 2 shows that bytes set on the first fragment after 64 more adds are
    // still counted.
    for (int i = 0; i < 64; i++) sf.AddFragment(new Fragment());
    fragment.SetByteValue(new byte[] { 1, 2 }, new VL(2));
    Assert.Equal(2u, sf.ComputeByteLength());
  }

  [Fact]
  public void DisposedSequenceStaysAliveWhileSmartPointerHoldsIt() {
    var sequence = new SequenceOfItems();
    var held = new SmartPtrSQ(sequence);
    // Disposing the wrapper does not free the native sequence while the smart pointer still holds
    // it.
    sequence.Dispose();
    held.AddItem(new Item());
    Assert.Equal(1u, held.GetNumberOfItems());
    held.Dispose();
  }

  [Fact]
  public void SequenceOfFragmentsHoldsFragmentBytes() {
    using SmartPtrFrag sf = SequenceOfFragments.New();
    foreach (var bytes in new[] { new byte[] { 1, 2, 3, 4 }, new byte[] { 5, 6 } }) {
      var fragment = new Fragment();
      fragment.SetByteValue(bytes, new VL((uint)bytes.Length));
      sf.AddFragment(fragment);
    }
    Assert.Equal(2u, sf.GetNumberOfFragments());
    Assert.Null(sf.GetFragment(2));
    Assert.Equal(6u, sf.ComputeByteLength());
    // 8 for the empty offset table's item header, 8 + 4 and 8 + 2 for the fragments, and 8 for the
    // sequence delimiter, 38 in all.
    Assert.Equal(8u + 8 + 4 + 8 + 2 + 8, sf.ComputeLength().GetValueLength());
    var buffer = new byte[2];
    Assert.True(sf.GetFragment(1).GetByteValue().GetBuffer(buffer, 2));
    Assert.Equal(new byte[] { 5, 6 }, buffer);
    // Asking for 3 bytes from a 2-byte fragment fails.
    Assert.False(sf.GetFragment(1).GetByteValue().GetBuffer(new byte[3], 3));
    Assert.True(sf.GetBuffer(new string(' ', 6), 6));
    // A 6-character buffer takes all the fragment bytes; a 5-character one is too short and fails.
    Assert.False(sf.GetBuffer(new string(' ', 5), 5));
    Assert.NotNull(sf.GetTable());
    // The empty table prints as Table #0, ahead of fragments numbered from 0.
    Assert.Equal("Table #0\nFragment 0 #4\nFragment 1 #2\n", sf.toString());
    sf.SetLength(new VL(30));
    Assert.Equal(30u, sf.GetLength().GetValueLength());
    sf.Clear();
    Assert.Equal(0u, sf.GetNumberOfFragments());
  }

  [Fact]
  public void NullObjectArgumentsThrowArgumentNullException() {
    using SmartPtrSQ sq = SequenceOfItems.New();
    var e = Assert.Throws<ArgumentNullException>(() => sq.AddItem(null));
    // The exception message names the native type.
    Assert.Contains("gdcm::Item", e.Message);
    Assert.Throws<ArgumentNullException>(() => new SequenceOfFragments().AddFragment(null));
    Assert.Throws<ArgumentNullException>(() => sq.SetLength(null));
    // The failed calls leave the sequence usable.
    sq.AddItem(new Item());
    Assert.Equal(1u, sq.GetNumberOfItems());
  }
}

}
