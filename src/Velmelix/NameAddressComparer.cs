/*
 * Three comparers sort Favourite items: by name joined to address, by sequence number ascending,
 * or by address alone, using culture-sensitive string comparison for text.
 */
using System;
using System.Collections.Generic;

namespace velmelix
{
    public class NameAddressComparer : IComparer<Favourite>
    {
        
        public int Compare(Favourite x, Favourite y)
        {

            // Joining before comparing means name "Ab" with address "c" ties with name "A" with
            // address "bc".
            return String.Compare(x.Name + x.Address, y.Name + y.Address);
            

        } // Compare
    }

    public class IndexComparer : IComparer<Favourite>
    {
        public int Compare(Favourite x, Favourite y)
        {
            // For example, 3 - 5 gives -2, so x sorts first.
            return (x.SequenceNr - y.SequenceNr);

        } // Compare
    }

    public class AddressComparer : IComparer<Favourite>
    {
        public int Compare(Favourite x, Favourite y)
        {
            
                return String.Compare(x.Address, y.Address);

             } // Compare
    }
} // namespace
