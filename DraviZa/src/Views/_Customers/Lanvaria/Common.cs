/*
 * Recognises the Satchel package type by trimming the text and comparing it without regard to
 * case, so " satchel " matches; a null entry gives false.
 */
using System;

namespace DraviZa.Views._Customers.Lanvaria
{
    public static class Common
    {
        public  const   string  SATCHEL = "Satchel";
        public static bool IsSatchel( this string str ) => string.Compare(str.Trim(), SATCHEL, StringComparison.OrdinalIgnoreCase) == 0;
        public static bool IsSatchel(this BaseViewModels.TripDisplayEntry t)
        {
            if (t == null)
                return false;
            else
                return t.PackageType.IsSatchel();
        }
    }
}
