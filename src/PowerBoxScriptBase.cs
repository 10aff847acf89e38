/*
 * Base for power-box scripts: it owns a single-table store of device info and queues reads that
 * refill it. The constructor registers a DeviceInfo table with four string columns.
 * QueueDeviceInfoRead queues PerformLogic for a node, and the subclass calls StoreDeviceInfo to
 * append a row.
 */
using System.Data;
using Utility;
using NetworkLayout;
using CommLayer;
using CommLayerInterface;
using FeatureGenerics.Scripts;

internal abstract class PowerBoxScriptBase : FeatureScript
{
    protected PowerBoxScriptBase(ICommunicationManager commManager)
        : base(commManager)
    {
        DataTable deviceInfo = new DataTable(FeatureSet.PowerBox.FeatureId);
        deviceInfo.Columns.Add(FeatureSet.PowerBox.SerialNumber, typeof(string));
        deviceInfo.Columns.Add(FeatureSet.PowerBox.CommercialDesignation10Nc, typeof(string));
        deviceInfo.Columns.Add(FeatureSet.PowerBox.CommercialDesignationLlc, typeof(string));
        deviceInfo.Columns.Add(FeatureSet.PowerBox.SwVersion, typeof(string));
        FeatureData.Add(FeatureSet.PowerBox.DeviceInfo, deviceInfo);
    }

    internal void QueueDeviceInfoRead(NetworkNode node)
    {
        QueueAction(() =>
        {
            // Clears earlier rows when the read runs, so the handler, which reads row 0, sees this read's result.
            FeatureData[FeatureSet.PowerBox.DeviceInfo].Clear();
            PerformLogic(node);
        }, FeatureSet.PowerBox.DeviceInfo, ReadWriteStatus.Read, node);
    }

    protected void StoreDeviceInfo(string serialNumber, string commercialDesignation10Nc, string commercialDesignationLlc, string swVersion)
    {
        var rows = FeatureData[FeatureSet.PowerBox.DeviceInfo].Rows;
        // Values must come in the column order the constructor defines: serial, 10NC, LLC,
        // software version.
        rows.Add(new object[] { serialNumber, commercialDesignation10Nc, commercialDesignationLlc, swVersion });
    }

    /// <summary>
    /// Runs inside the queued action after the table is cleared.
    /// </summary>
    protected abstract void PerformLogic(NetworkNode node);
}
