// Stand-in for the Windows Store simulator, which exists only on Windows: it takes no payments.
using System;
using System.Xml.Linq;
using Windows.Foundation;
using Windows.Storage;

namespace Windows.Foundation
{
    interface IAsyncAction
    {
    }

    interface IAsyncOperation<T>
    {
        T GetResults();
    }

    class CompletedOperation<T>(T results) : IAsyncAction, IAsyncOperation<T>
    {
        public T GetResults() => results;
    }
}

namespace Windows.Storage
{
    class StorageFile
    {
        public string Path { get; set; }
    }
}

namespace Windows.ApplicationModel.Store
{
    class LicenseInformation
    {
        public bool IsActive { get; set; }
    }

    class ListingInformation
    {
    }

    static class CurrentAppSimulator
    {
        public static Guid AppId { get; private set; }
        public static Uri LinkUri { get; }
        public static LicenseInformation LicenseInformation { get; } = new();

        /// <summary>
        /// Empty string here; the real simulator returns receipt XML, and the methods below reuse
        /// this.
        /// </summary>
        public static IAsyncOperation<string> GetAppReceiptAsync() => new CompletedOperation<string>("");
        public static IAsyncOperation<string> GetProductReceiptAsync(string productId) => GetAppReceiptAsync();
        public static IAsyncOperation<ListingInformation> LoadListingInformationAsync() => new CompletedOperation<ListingInformation>(new());
        public static IAsyncOperation<string> RequestAppPurchaseAsync(bool includeReceipt) => GetAppReceiptAsync();
        public static IAsyncOperation<string> RequestProductPurchaseAsync(string productId, bool includeReceipt) => GetAppReceiptAsync();
        /// <summary>
        /// Sets only AppId; the real simulator also loads license and listing data.
        /// </summary>
        public static IAsyncAction ReloadSimulatorAsync(StorageFile simulatorSettingsFile) => new CompletedOperation<Guid>(AppId = Guid.Parse(XElement.Load(simulatorSettingsFile.Path).Attribute("AppId").Value));
    }
}
