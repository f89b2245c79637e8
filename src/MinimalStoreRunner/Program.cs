/*
 * Passes the file named by the first argument to ReloadSimulatorAsync without waiting, then prints
 * the app ID, the license's IsActive flag and the purchase result.
 */
using System;
using Windows.Storage;

namespace WinMetroRunner
{
    class Program
    {
        static void Main(string[] args)
        {
            ICurrentApp app = new CurrentAppSimulatorWrapper();
            _ = app.ReloadSimulatorAsync(new StorageFile { Path = args[0] });
            Console.WriteLine(app.AppId);
            Console.WriteLine(app.LicenseInformation.IsActive);
            Console.WriteLine(app.RequestAppPurchaseAsync(true).GetResults());
        }
    }
}
