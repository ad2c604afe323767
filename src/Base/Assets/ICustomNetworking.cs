/*
 * Contract for fetching an asset depot by id and a set of variants, with the result or an error
 * message delivered through callbacks.
 */
using System;
using System.Collections.Generic;
using Base.Io.Assets;

namespace Base.Assets
{
    public interface ICustomNetworking
    {
        #region Methods

        void SendAndReceiveGetAssetDepot(int depotId, IEnumerable<string> variants, Action<AssetDepot> doneCallback, Action<string> errorCallback);

        #endregion
    }
}
