// The host stand-in's launcher: hands the Android head to the host, which starts the activity
// marked MainLauncher and runs the text screen.
AndroidHost.Screen.Run(typeof(DraviZa.Droid.MainActivity).Assembly);
