using System;
using System.IO;
using KMLConverterLib.kml.utils;

namespace KMLConverterLib.Tests
{
    /// <summary>
    /// Tests begin as the program does: behind the licence check, which also creates the work
    /// folder. The program finds template.kml beside its exe (Application.StartupPath); under
    /// dotnet test on Mono that is the SDK's test host folder, not the test's output folder, so
    /// the template is put beside the test host as the build puts it beside the exe.
    /// </summary>
    internal static class TestHost
    {
        public static void Begin()
        {
            new KMLConverterLib.LC.LC().getLc();
            string template = FileUtils.getAppPath("template.kml");
            if (!File.Exists(template))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template.kml"), template, true);
        }
    }
}
