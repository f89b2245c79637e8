using System;
using Windows.ApplicationModel.Store;
using Windows.Foundation;
using Windows.Storage;

namespace WinMetroRunner
{
    /// <summary>
    /// Exposes the static store API as instance members, since a static class cannot implement an
    /// interface; this lets callers swap the simulator out.
    /// </summary>
    interface ICurrentApp
    {
        Guid AppId { get; }
        LicenseInformation LicenseInformation { get; }
        Uri LinkUri { get; }
        IAsyncOperation<string> GetAppReceiptAsync();
        IAsyncOperation<string> GetProductReceiptAsync(string productId);
        IAsyncOperation<ListingInformation> LoadListingInformationAsync();
        /// <summary>
        /// Only the simulator has this member; the live CurrentApp class has no counterpart.
        /// </summary>
        IAsyncAction ReloadSimulatorAsync(StorageFile simulatorSettingsFile);
        IAsyncOperation<string> RequestAppPurchaseAsync(bool includeReceipt);
        IAsyncOperation<string> RequestProductPurchaseAsync(string productId, bool includeReceipt);
    }

    /// <summary>
    /// Holds no state and forwards every member to the static CurrentAppSimulator, so all instances
    /// share one simulated store.
    /// </summary>
    class CurrentAppSimulatorWrapper : ICurrentApp
    {
        public Guid AppId
        {
            get
            {
                return CurrentAppSimulator.AppId;
            }
        }

        public LicenseInformation LicenseInformation
        {
            get
            {
                return CurrentAppSimulator.LicenseInformation;
            }
        }

        public Uri LinkUri
        {
            get
            {
                return CurrentAppSimulator.LinkUri;
            }
        }

        public IAsyncOperation<string> GetAppReceiptAsync()
        {
            return CurrentAppSimulator.GetAppReceiptAsync();
        }

        public IAsyncOperation<string> GetProductReceiptAsync(string productId)
        {
            return CurrentAppSimulator.GetProductReceiptAsync(productId);
        }

        public IAsyncOperation<ListingInformation> LoadListingInformationAsync()
        {
            return CurrentAppSimulator.LoadListingInformationAsync();
        }

        /// <summary>
        /// Reloading replaces the process-wide simulator state, so every wrapper instance and any
        /// direct CurrentAppSimulator caller sees the new license and listing data.
        /// </summary>
        public IAsyncAction ReloadSimulatorAsync(StorageFile simulatorSettingsFile)
        {
            return CurrentAppSimulator.ReloadSimulatorAsync(simulatorSettingsFile);
        }

        public IAsyncOperation<string> RequestAppPurchaseAsync(bool includeReceipt)
        {
            return CurrentAppSimulator.RequestAppPurchaseAsync(includeReceipt);
        }

        public IAsyncOperation<string> RequestProductPurchaseAsync(string productId, bool includeReceipt)
        {
            return CurrentAppSimulator.RequestProductPurchaseAsync(productId, includeReceipt);
        }
    }
}
