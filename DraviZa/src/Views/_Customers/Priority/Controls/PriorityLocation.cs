/*
 * Supports Priority barcode scanning in the location control. A scanned value is first reduced to
 * ASCII letters, digits, '+' and '-', then parsed as a CX-S barcode, and the destination location
 * from that parse decides which trips stay in view. SplitCxBarcode sets IsCxBarcode only when
 * every delimiter it needs is found; otherwise every field keeps its empty default.
 * PriorityLocation plugs these two steps into the Location overrides.
 */
using System;
using System.Linq;
using System.Text;
using DraviZa.Views;
using DraviZa.Views.BaseViewModels;
using ZXing;
using ZXing.QrCode.Internal;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DraviZa.Controls.Default.Location;
using Utils;

namespace DraviZa.Views._Customers.Priority.Controls
{
    public static class Extensions
    {
        /// <summary>
        /// Keeps allowed characters in their original order and drops everything else, including
        /// spaces and slashes, so "CX-S 12/3" becomes "CX-S123".
        /// </summary>
        public static string  PriorityBarcodeFilter(this string str)
        {
            StringBuilder SB = new StringBuilder();
            foreach (char c in str)
                if ((c>='0' && c<='9')    // Digit
                    ||
                    (c >= 'A' && c <= 'Z')  // Capital Letter
                    ||
                    (c >= 'a' && c <= 'z')  // Lower Case Letter
                    ||
                    c == '+' || c == '-')   // Delimeters
                            SB.Append(c);

            return SB.ToString();
        }

        /// <summary>
        /// Expects slip[-n]+Dlocation[-station]+clientref after the CX-S prefix. Traced from after
        /// the prefix, "123-2+D45-7+REF" gives PackingSlipId "123", partial true,
        /// DestinationLocation "45", NursingStation "7" and ClientRef "REF".
        /// </summary>
        public static (bool IsCxBarcode, bool partial, string PackingSlipId, string DestinationLocation, string NursingStation, string ClientRef ) SplitCxBarcode(this string barcode)
        {
            (bool IsCxBarcode, bool partial, string PackingSlipId, string DestinationLocation, string NursingStation, string ClientRef)
                Result = (false, false, "", "", "", "");

            barcode = barcode.Trim();

            if (barcode.StartsWith("CX-S",StringComparison.OrdinalIgnoreCase))
            {
                barcode = barcode.TrimStart("CX-S", StringComparison.OrdinalIgnoreCase);
                int ch = barcode.IndexOf('+');
                // Requiring ch > 0 also rejects a '+' in first position, so an empty slip id never
                // parses.
                if(ch > 0)
                {
                    string LHS = barcode.Substring(0, ch);
                    string RHS = barcode.Substring(ch + 1);

                    if(RHS.StartsWith( "D" ,StringComparison.OrdinalIgnoreCase ))
                    {
                        RHS = RHS.TrimStart("D", StringComparison.OrdinalIgnoreCase);
                        ch = RHS.IndexOf('+');
                        // Without a second '+' after the D section, the barcode is not treated as
                        // CX even when the first part was valid.
                        if(ch > 0)
                        {
                            Result.ClientRef = RHS.Substring(ch + 1);
                            RHS = RHS.Substring(0, ch);

                            int i = LHS.IndexOf('-');
                            // Only the first '-' splits the slip id; any text after it marks the
                            // barcode partial and is otherwise dropped.
                            if(i > 0)
                            {
                                Result.partial = true;
                                Result.PackingSlipId = LHS.Substring(0, i);
                            }
                            else
                                Result.PackingSlipId = LHS;

                            string LHSRHS = RHS.Substring(0, ch);
                            ch = LHSRHS.IndexOf('-');
                            if (ch > 0)
                            {
                                Result.DestinationLocation = LHSRHS.Substring(0, ch);
                                Result.NursingStation = LHSRHS.Substring(ch + 1);
                            }
                            else
                                Result.DestinationLocation = LHSRHS;

                            Result.IsCxBarcode = true;
                        }

                    }
                }



            }

            return Result;
        }
    }

    public class PriorityLocation : Location
    {
        /// <summary>
        /// Ignores the trip list, so the result depends only on the scanned text.
        /// </summary>
        public override string OnFormatBarcode(string barcode, ObservableCollection<TripDisplayEntry> displayTrips)
        {
            return barcode.PriorityBarcodeFilter();
        }

        public override ObservableCollection<TripDisplayEntry> OnFilterByBarcode(ObservableCollection<TripDisplayEntry> displayTrips, string barcode)
        {
            var (IsCxBarcode, partial, PackingSlipId, DestinationLocation, NursingStation, ClientRef) = barcode.SplitCxBarcode();
            
            if(IsCxBarcode)
            {
                // The trailing '-' limits prefix matches to whole location codes: destination "45"
                // keeps "45" and "45-7" but not "450".
                string NursingStationLocation = DestinationLocation + "-";
                return new ObservableCollection<TripDisplayEntry>( displayTrips.Where(T => T.DisplayLocation == DestinationLocation || T.DisplayLocation.StartsWith(NursingStationLocation)));
            }

            // Any barcode that does not parse as CX gives an empty list, not the unfiltered trips.
            return new ObservableCollection<TripDisplayEntry>();
        }
    }
}
