using System;
using System.Collections.Generic;

namespace ValteLor {
  public class OsmNameAddressComparer : IComparer<OsmMarker> {

    // Compares markers by name and address.
    public int Compare(OsmMarker x, OsmMarker y) {
      return String.Compare(x.Name + x.Address, y.Name + y.Address);
    }
  }

  public class IndexComparer : IComparer<OsmMarker> {

    // Compares markers by index.
    public int Compare(OsmMarker x, OsmMarker y) {
      // Lower SequenceNr sorts first.
      return x.SequenceNr - y.SequenceNr;
    }
  }

  public class AddressComparer : IComparer<OsmMarker> {

    // Compares markers by address.
    public int Compare(OsmMarker x, OsmMarker y) {
      // A null Address sorts before any non-null one, and two nulls compare equal.
      return String.Compare(x.Address, y.Address);
    }
  }
}
