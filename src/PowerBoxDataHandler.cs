/*
 * Connects the power-box view model to its script. ReadConfiguration queues the device-info read,
 * and when data arrives, the first table row is copied into the temporary model. Loading ignores
 * the given data and returns a clone of the current model. Saving produces a FeatureData carrying
 * only id, extension and version.
 */
using FeatureGenerics.DataHandler;
using FeatureGenerics.ViewModel;
using FeaturePowerBox;
using System.Data;
using Utility;

internal class PowerBoxDataHandler : FeatureDataHandlerBase, IFileDataHandler
{
    internal PowerBoxDataHandler(FeatureViewModel viewModel)
        : base(viewModel, FeatureSet.PowerBox)
    {
    }

    private PowerBoxViewModelData TempPowerBoxData => (PowerBoxViewModelData)TempModel;

    private PowerBoxViewModelData PowerBoxData => (PowerBoxViewModelData)Model;

    public FeatureViewModel SetFeatureData(FeatureData data, bool allowLoadingEnabled, bool allowLoadingConfiguration)
    {
        return (PowerBoxViewModelData)PowerBoxData.Clone();
    }

    public FeatureData GetFeatureData(bool allowSaving)
    {
        var featureData = new FeatureData(FeatureId, Model.FeatureIdExtension, Model.FeatureVersion);

        // An invalid model reports an error, but the FeatureData is still returned.
        if (!Model.IsValid)
        {
            InvokeErrorMessage(string.Format(FeatureGenerics.FeatureGenericStrings.DataHandler_Error_FeatureDataIsInvalid, FeatureId));
        }

        return featureData;
    }

    public bool IsDataValidForSaving()
    {
        return Model.IsValid;
    }

    public override void ReadConfiguration()
    {
        // The cast requires the plugin to have supplied a PowerBoxScriptBase; any other script
        // type throws here.
        var powerBoxScript = (PowerBoxScriptBase)Script;

        ExecuteReadWriteFunction(() => powerBoxScript.QueueDeviceInfoRead(ReadNode), FeatureSet.PowerBox.DeviceInfo);
    }
    public override void HandleFeatureDataReceived(string featureName)
    {
        DataTable table = Script.GetData(featureName);

        // Reads row 0 only, so the table must hold at least one row; each cell is cast to string,
        // matching the string columns the script base defines.
        TempPowerBoxData.CommercialDesignation10Nc.Value = (string)table.Rows[0][FeatureSet.PowerBox.CommercialDesignation10Nc];
        TempPowerBoxData.SwVersion.Value = (string)table.Rows[0][FeatureSet.PowerBox.SwVersion];
        TempPowerBoxData.CommercialDesignationLlc.Value = (string)table.Rows[0][FeatureSet.PowerBox.CommercialDesignationLlc];
        TempPowerBoxData.SerialNumber.Value = (string)table.Rows[0][FeatureSet.PowerBox.SerialNumber];
    }
}
