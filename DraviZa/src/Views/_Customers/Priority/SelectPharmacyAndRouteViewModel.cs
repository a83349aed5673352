/*
 * Drives a form for choosing a pharmacy, a service level and a route, and hands the choice to the
 * caller through OnNext or closes through OnClose. On initialisation it asynchronously loads the
 * pharmacies with their routes and location codes, then the service levels, and Next stays
 * disabled until that finishes. Changes to the pharmacy, level or route rerun the rules in
 * EnableNext, which asks for a route only when the ROUTE level is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Globals;
using Utils;
using System.Windows.Input;
using static Globals.Priority.Location;
using Protocol.Data;
using System.Runtime.CompilerServices;
using AzureRemoteService;
using Pelrimex;

namespace DraviZa.Views._Customers.Priority
{
    public class SelectPharmacyAndRouteViewModel : XamlViewModel.Xamarin.ViewModelBase
    {
        public delegate void OnCloseEvent();

        /// <summary>
        /// A service level added locally, so routes can be chosen even when the fetched list lacks
        /// this level.
        /// </summary>
        private const string ROUTE = "ROUTE";

        /// <summary>
        /// Maps a pharmacy name to its route names; it is filled in OnInitialised and read when the
        /// ROUTE level is chosen.
        /// </summary>
        private Dictionary<string, List<string>> PharmacyRoutes;
        private Dictionary<string, string> PharmacyLocation;
        private bool Initialised = false;
        public OnCloseEvent OnClose = null;
        public delegate void OnNextEvent(string pharmacy, string pharmacyLocation, string serviceLevel, string route);
        public OnNextEvent OnNext = null;

        /// <summary>
        /// Clears selections before the async loads, so Next stays disabled until Initialised is
        /// set at the end.
        /// </summary>
        protected override async void OnInitialised()
        {
            base.OnInitialised();
            Execute_Clear();

            List<Pharmacy> PharmacyList;

            (PharmacyList, PharmacyRoutes) = await GetPharmacyRouteNames();

            Pharmacies = PharmacyList.OrderBy(P => P.Name).
                                      Select(P => P.Name).ToList();

            // ToDictionary throws if two pharmacies share a name, so names must be unique in the
            // fetched list.
            PharmacyLocation = PharmacyList
                                           .ToDictionary(pharmacy => pharmacy.Name, pharmacy => pharmacy.LocationCode);

            var Levels = await Azure.Client.RequestGetServiceLevels();

            // ROUTE is appended before sorting, so it ends up in alphabetical position rather than
            // last.
            if( !Levels.Contains(ROUTE))
                Levels.Add(ROUTE);

            ServiceLevels = Levels.OrderBy(S => S).ToList();

            Initialised = true;
        }

        public bool NextEnable { get => Get(()=>NextEnable, false); set => Set(()=>NextEnable, value); }

        private void EnableNext()
        {
            // For example, with a pharmacy set and level ROUTE but no route this gives false,
            // while any other non-empty level gives true without a route.
            if (Initialised && SelectedPharmacy.IsNotNullOrWhiteSpace())
                NextEnable =
                        SelectedServiceLevel switch
                        {
                            null        => false,
                            ""          => false,
                            ROUTE       => SelectedRoute.IsNotNullOrWhiteSpace(),
                            _           => true
                        };
            else
                NextEnable = false;
        }

        public List<string> ServiceLevels { get => Get(() => ServiceLevels, new List<string>()); set => Set(() => ServiceLevels, value); }
        public string SelectedServiceLevel { get => Get(() => SelectedServiceLevel, ""); set => Set(() => SelectedServiceLevel, value); }


        [DependsUpon10(nameof(SelectedPharmacy))]
        [DependsUpon10(nameof(SelectedServiceLevel))]
        public void WhenServiceLevelChanges()
        {
            var pharmacy = SelectedPharmacy;
            bool enableRoutes = SelectedServiceLevel == ROUTE && pharmacy != "";
            EnableRoutes = enableRoutes;
            // Routes is replaced only while routes are enabled; otherwise the old list stays in
            // place but is disabled.
            if( enableRoutes)
                Routes = PharmacyRoutes.TryGetValue(pharmacy, out List<string> routes) ? routes : new List<string>();

            // Clearing the route on every pharmacy or level change stops one pharmacy's route from
            // carrying over to another.
            SelectedRoute = "";
            EnableNext();
        }

        public List<string> Routes { get => Get(()=>Routes, new List<string>()); set =>Set(()=>Routes, value); }
        public string SelectedRoute { get => Get(() => SelectedRoute, ""); set => Set(() => SelectedRoute, value); }
        public bool EnableRoutes { get => Get(()=>EnableRoutes, false); set => Set(()=>EnableRoutes, value); }



        [DependsUpon10(nameof(SelectedRoute))]
        public void WhenSelectedRouteChanges()
        {
            EnableNext();
        }

        public List<string> Pharmacies { get => Get(()=>Pharmacies, new List<string>()); set => Set(()=>Pharmacies, value); }
        public string SelectedPharmacy { get => Get(() => SelectedPharmacy, ""); set => Set(() => SelectedPharmacy, value); }


        public ICommand Clear=> Commands[nameof(Clear)];
        /// <summary>
        /// Called by OnInitialised before loading as well as by the Clear command; it resets the
        /// selections but leaves the loaded lists untouched.
        /// </summary>
        public void    Execute_Clear()
        {
            SelectedRoute = "";
            SelectedPharmacy = "";
            SelectedServiceLevel = "";
            NextEnable = false;
        }


        public ICommand Next => Commands[nameof(Next)];

        public bool    CanExecute_Next() => NextEnable;
        public void    Execute_Next() 
        
        {
            string Pharmacy = SelectedPharmacy;
            // The lookup relies on NextEnable, which needs a non-empty pharmacy; the name must be
            // one of the loaded pharmacies or the indexer throws.
            OnNext?.Invoke(Pharmacy, PharmacyLocation[Pharmacy], SelectedServiceLevel, SelectedRoute);
        }

        public ICommand Close => Commands[nameof(Close)];
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void    Execute_Close()   => OnClose?.Invoke();



        public SelectPharmacyAndRouteViewModel()
        {
        }

    }
}
