/*
 * Holds process-wide static state for the Android head: the OS version parsed from the release
 * string, pixel and dp conversion using the main activity's display metrics, the activity
 * reference the location code uses to reach the UI thread, and the service intent and connection
 * created when the background service is bound. The version parts are cached lazily, and each part
 * property parses through Version only while its cached value is still -1.
 */
using System;
using Android.App;
using Android.Content;
using Android.Media;
using Android.Util;
using DraviZa.Droid;
using DynamsoftBarcodeScanner;
using Java.Lang;
using Xamarin.Essentials;

namespace DraviZa.Droid
{
    public static class AndroidGlobals
    {
        public static class Android
        {
            /// <summary>
            /// -1 marks a part not yet parsed, and it stays -1 when the release string is null.
            /// </summary>
            private static int _MajorVersion = -1;
            private static int _MinorVersion = -1;
            private static int _Build = -1;
            private static int AsInt = -1;

            public static string Version
            {
                get
                {
                    // Each read parses again and refreshes the cached parts, and a missing part
                    // defaults to 0, so "13" gives 13, 0, 0 and "4.1.2" gives 4, 1, 2.
                    if (global::Android.OS.Build.VERSION.Release is { } value)
                    {
                        string[] v = value.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        _MajorVersion = int.Parse(v[0]);
                        _MinorVersion = v.Length > 1 ? int.Parse(v[1]) : 0;
                        _Build = v.Length > 2 ? int.Parse(v[2]) : 0;
                        return value;
                    }
                    return "";
                }
            }
             
            public static int MajorVersion
            {
                get
                {
                    if (_MajorVersion == -1)
                        _ = Version;

                    return _MajorVersion;
                }
            }

            public static int MinorVersion
            {
                get
                {
                    if (_MinorVersion == -1)
                        _ = Version;

                    return _MinorVersion;
                }
            }

            public static int Build
            {
                get
                {
                    if (_Build == -1)
                        _ = Version;

                    return _Build;
                }
            }
            
            public static int VersionAsInt
            {
                get
                {
                    if (AsInt == -1)
                    {
                        // Dots are removed and the digits are read as one number, so "4.1.2"
                        // becomes 412 and "13" becomes 13; the result is cached after the first
                        // read.
                        AsInt = int.Parse(Version.Replace(".", "").Trim());
                    }
                    return AsInt;
                }
            }
            
            public static int ConvertPixelsToDp(float pixelValue)
            {
                // Returns 1 when the activity or its metrics are unavailable; otherwise the result
                // is truncated, so 300 px at density 2.0 gives 150 dp.
                DisplayMetrics? metrics = MainActivity.Instance?.Resources?.DisplayMetrics;
                return metrics == null ? 1 : (int)(pixelValue / metrics.Density);
            }

            public static int ConvertDpToPixels(float dpValue)
            {
                DisplayMetrics? metrics = MainActivity.Instance?.Resources?.DisplayMetrics;
                return metrics == null ? 1 : (int)(dpValue * metrics.Density);
            }
        }

        public static class Debug
        {
            /// <summary>
            /// Set in MainActivity.OnCreate and polled by LocationProvider, which needs it to run
            /// work on the UI thread.
            /// </summary>
            public static MainActivity Activity;
            
            public static string Text
            {
                get => "";
                set { }
            }

            public static void Beep()
            {
                
            }
        }

        public static class Background
        {
            /// <summary>
            /// Created in MainActivity.DoService; the connection reuses this intent to start the
            /// service once it is bound.
            /// </summary>
            public static Intent ServiceIntent;
            public static IdsDroidServiceConnection Connection;
        }
    }
}
