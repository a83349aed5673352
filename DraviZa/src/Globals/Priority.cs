/*
 * Maps the service's route list for this device onto a fixed table of pharmacy locations.
 * GetPharmacyRouteNames fetches the routes from the remote client, and AddPharmacyRouteNames
 * rebuilds two shared static collections: the pharmacies, each with an upper-case name and
 * location code, and each pharmacy's upper-case route names under that same name. When a response
 * arrives, table locations it does not mention are still listed, with one placeholder route. Each
 * call clears and refills the same collections it returns, so results from an earlier call change
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Protocol;
using Utils;
using AzureRemoteService;
using Pelrimex;
using static Utils.Strings;

namespace Globals {
   public static class Priority {
      public static class Location {
         /// <summary>
         /// Positional fields: Name is the display name, LocationCode the numeric location code,
         /// AccountId the name matched against the service's pharmacy field.
         /// </summary>
         private record PriorityLocations(string Name, string LocationCode, string AccountId);

         public record Pharmacy(string Name, string LocationCode) {
         }

         /// <summary>
         /// The fixed location table. The Name values (display names) key the output, and the
         /// AccountId values are compared, ignoring case, with the pharmacy field of each route
         /// entry. For example, a route entry for "toledo" yields the pharmacy "HEARTLAND (STATS
         /// ONLY)" with code 766.
         /// </summary>
         private static readonly PriorityLocations[] PLocations = new PriorityLocations[] {
            new PriorityLocations("Livonia","793","Livonia"),
            new PriorityLocations("Cincinnati","495","Cincinnati"),
            new PriorityLocations("Ashland","496","Ashland"),
            new PriorityLocations("Perrysburg","743","Perrysburg"),
            new PriorityLocations("Hilliard","742","Hilliard"),
            new PriorityLocations("Wadsworth","623","Wadsworth"),
            new PriorityLocations("Grandrapids","788","Grandrapids"),
            new PriorityLocations("Beattyville","653","Beattyville"),
            new PriorityLocations("Dayton","606","Dayton"),
            new PriorityLocations("Escanaba","735","Escanaba"),
            new PriorityLocations("Lexington","677","Lexington"),
            new PriorityLocations("West Branch","790","WestBranch"),
            new PriorityLocations("Heartland (Stats Only)","766","Toledo"),
            new PriorityLocations("Akron","864","Akron"),
            new PriorityLocations("Griffith","754","griffith"),
            new PriorityLocations("South Bend","764","southbend"),
            new PriorityLocations("Fort Wayne","760","fortwayne"),
            new PriorityLocations("Indianapolis","705","indianapolis"),
            new PriorityLocations("Henderson","780","henderson"),
            new PriorityLocations("Louisville","854","louisville"),
            new PriorityLocations("Des Plaines","717","DesPlaines"),
            new PriorityLocations("Peoria","797","Peoria"),
            new PriorityLocations("Decatur","798","Decatur"),
            new PriorityLocations("Quad Cities","859","QuadCities"),
            new PriorityLocations("Infusion","888","Infusion"),
            new PriorityLocations("Minnesota","464","Minnesota"),
         };

         /// <summary>
         /// Shared results, reused on each call rather than created again.
         /// </summary>
         private static readonly List<Pharmacy> Pharmacies = new();

         private static readonly Dictionary<string, List<string>> PharmacyRoutes = new();

         static public async Task<(List<Pharmacy> pharmacies, Dictionary<string, List<string>> pharmacyRoutes)> GetPharmacyRouteNames() {
            return AddPharmacyRouteNames(await Azure.Client.RequestPriorityGetRouteNamesForDevice());
         }
         /// <summary>
         /// Adds matched pharmacies in response order, then the unmatched table locations in the
         /// set's enumeration order. A null response leaves both collections empty.
         /// </summary>
         private static (List<Pharmacy> pharmacies, Dictionary<string, List<string>> pharmacyRoutes) AddPharmacyRouteNames(Protocol.Data.Customers.Priority.PriorityDeviceRoutes pharmacyRouteNames) {
            // Adds one pharmacy and its routes, sorted and then upper-cased. Dictionary.Add throws
            // if the same name is added twice, which happens when two route entries resolve to the
            // same location.
            void DoLoc(string name, IEnumerable<string> routeNames) {
               string locationCode = DoLocation(name);
               string upperName = name.ToUpper();
               Pharmacies.Add(new Pharmacy(upperName, locationCode));
               PharmacyRoutes.Add(upperName, routeNames.OrderBy(R => R).Select(R => R.ToUpper()).ToList());
            }
            // Both collections are cleared first so they hold only this response.
            Pharmacies.Clear();
            PharmacyRoutes.Clear();
            if(pharmacyRouteNames != null) {
               // Starts with every table location. Each one matched below is removed, so what
               // remains are the locations with no routes from the service.
               HashSet<string> Found = new HashSet<string>();
               foreach(var P in PLocations)
                  Found.Add(P.Name.ToUpper());

               foreach(var R in pharmacyRouteNames) {
                  string LocName = "";
                  var RP = R.Pharmacy;
                  foreach(var P in PLocations) {
                     (var displayName, var locationCode, var accountId) = P;
                     // Ignoring case lets "griffith" in the table match "Griffith" from the
                     // service. An entry whose pharmacy matches no account leaves LocName empty
                     // and is skipped.
                     if(string.Compare(RP, accountId, StringComparison.OrdinalIgnoreCase) == 0) {
                        LocName = displayName;
                        break;
                     }
                  }
                  if(LocName.IsNotNullOrWhiteSpace()) {
                     Found.Remove(LocName.ToUpper());
                     DoLoc(LocName, R.RouteNames);
                  }
               }

               // After DoLoc upper-cases it, this placeholder route becomes "DON'T USE ROUTES". It
               // marks locations that the service sent no routes for.
               var S = new List<string>() { "Don't use routes" };
               foreach(var F in Found) {
                  DoLoc(F, S);
               }
            }
            return (Pharmacies, PharmacyRoutes);
         }

         /// <summary>
         /// Looks up by display name after trimming and upper-casing, so " west branch" gives
         /// "WestBranch". Returns "" when no name matches.
         /// </summary>
         public static string GetAccountFromPharmacy(string pharmacy) {
            pharmacy = pharmacy.TrimToUpper();
            foreach(var P in PLocations) {
               (string displayName, string locationCode, string accountId) = P;
               if(displayName.ToUpper() == pharmacy) return accountId;
            }
            return "";
         }

         /// <summary>
         /// Returns the code of the table location whose display name matches, or "" if none does.
         /// Every caller here passes a table name, so a code is always found.
         /// </summary>
         private static string DoLocation(string name) {
            name = name.TrimToUpper();
            foreach(var P in PLocations) {
               (string displayName, string locationCode, string accountId) = P;
               if(displayName.ToUpper() == name) return locationCode.ToUpper();
            }
            return "";
         }
      }
   }

}
