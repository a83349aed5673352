/*
 * Collects barcode readings from typed input or a camera-scan delegate into a queue that all
 * instances share, and hands them one at a time, in arrival order, to OnBarcode through
 * Dispatcher. Readings are queued only while scanning is on, as set by OnIsScanningChange;
 * otherwise the queue is cleared. The reading that makes the queue's count one starts a drain task
 * that runs until the queue empties or scanning stops. Typed text reaches the queue through
 * OnAccept or, when ManualBarcodeInput is false, through WhenBarcodeChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BarcodeInterface;
using CommandViewModel;
using ViewModelsBase;
using XamlViewModel.Xamarin;
using Utils;
// ReSharper disable MemberCanBePrivate.Global
// ReSharper disable MemberCanBeProtected.Global

namespace DraviZa.Controls.Default
{
    public class BarcodeScannerViewModel : ViewModelBase
    {
        public IBarcodeScanner OwnerInterface;

        public Func<System.Threading.Tasks.Task<string>> ExecuteZXingScanner;

        /// <summary>
        /// Static, so every instance feeds and drains the same queue; each access to it is made
        /// under a lock on the list itself.
        /// </summary>
        private static readonly LinkedList<string> BarcodeFifo = new LinkedList<string>();

        private bool IsScanning;

        internal Action<string> OnBarcode;

        public bool ManualBarcodeInput
        {
            get => Get(() => ManualBarcodeInput, false);
            set => Set(() => ManualBarcodeInput, value);
        }

        internal static void ClearFifo()
        {
            lock (BarcodeFifo)
                BarcodeFifo.Clear();
        }

        void UpdateFifo(string barcode)
        {
            if (IsScanning)
            {
                lock (BarcodeFifo)
                {
                    BarcodeFifo.AddLast(barcode);

                    // A count of one means the queue was empty before this add, so a drain task is
                    // started here; readings added while the count is higher are left to the task
                    // already draining.
                    if (1 == BarcodeFifo.Count)
                    {
                        Tasks.RunVoid(() =>
                        {
                            bool emptied = false;
                            try
                            {
                                while (IsScanning)
                                {
                                    string barcode2;
                                    lock (BarcodeFifo)
                                    {
                                        if (0 == BarcodeFifo.Count)
                                        {
                                            emptied = true;
                                            return;
                                        }
                                        // The oldest reading is taken and removed under the lock,
                                        // and the lock is released before OnBarcode is called.
                                        barcode2 = BarcodeFifo.First.Value;
                                        BarcodeFifo.RemoveFirst();
                                    }

                                    if (null != OnBarcode)
                                    {
                                        Dispatcher(() => OnBarcode(barcode2));
                                    }
                                }
                            }
                            finally
                            {
                                // When the loop ends early, with scanning off or an exception,
                                // readings still queued are dropped. An emptied queue is left
                                // alone: a reading queued since then has a drain task of its own.
                                if (!emptied)
                                    ClearFifo();
                            }
                        });
                    }
                }
            }
            else
                ClearFifo();
        }

        #region Interface Bindings
        #region OnAccept
        public System.Windows.Input.ICommand OnAccept => Commands[nameof(OnAccept)];
        /// <summary>
        /// Queues the typed Barcode on demand, which is the only way typed text is queued while
        /// ManualBarcodeInput is true.
        /// </summary>
        public void Execute_OnAccept()
        {
            UpdateFifo();
        }
        #endregion OnAccept

        #region ZXingScanner
        public System.Windows.Input.ICommand ZXingScanner => Commands[nameof(ZXingScanner)];
        public async void Execute_ZXingScanner()
        {
            // The delegate's result is queued as returned, without the trimming and blank check
            // that typed input gets.
            if (null != ExecuteZXingScanner)
                UpdateFifo(await ExecuteZXingScanner());
        }
        #endregion ZXingScanner
        #endregion Interface Bindings

        public bool DisableScanning
        {
            get => Get(() => DisableScanning, false);
            set => Set(() => DisableScanning, value);
        }

        /// <summary>
        /// Turning scanning off makes the next UpdateFifo call clear the queue, and a running drain
        /// loop ends at its next pass and drops what is left.
        /// </summary>
        public void OnIsScanningChange(bool scanning)
        {
            IsScanning = scanning;
            DisableScanning = !scanning;
        }

        public string Barcode
        {
            get => Get(() => Barcode, "");
            set => Set(() => Barcode, value);
        }

        void UpdateFifo()
        {
            // For example, "  123 " is queued as "123", while "   " trims to empty and queues
            // nothing.
            var bc = Barcode.Trim();
            if (bc.IsNotNullOrWhiteSpace())
                UpdateFifo(bc);
            // Barcode is emptied even when nothing was queued, ready for the next entry.
            Barcode = "";
        }

        /// <summary>
        /// Marked as depending on Barcode; with ManualBarcodeInput false, each call queues the
        /// current text at once instead of waiting for OnAccept.
        /// </summary>
        [DependsUpon350(nameof(Barcode))]
        public void WhenBarcodeChanges()
        {
            if (!ManualBarcodeInput)
                UpdateFifo();
        }

    }
}
