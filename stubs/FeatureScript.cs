// Stand-in for the host program's FeatureGenerics.Scripts: only what the plug-in uses.
using System;
using System.Collections.Generic;
using System.Data;
using CommLayer;
using CommLayerInterface;
using NetworkLayout;

namespace FeatureGenerics.Scripts
{
    public static class FeaturePowerBoxScripts
    {
        public const string Read = "Read";
    }

    public enum ReadWriteStatus
    {
        Read
    }

    /// <summary>
    /// Runs a feature's device actions and keeps their results as tables by feature name.
    /// </summary>
    public abstract class FeatureScript
    {
        private readonly ICommunicationManager _commManager;

        protected FeatureScript(ICommunicationManager commManager)
        {
            _commManager = commManager;
        }

        /// <summary>
        /// Raised with the feature name when an action stored data under it.
        /// </summary>
        public event Action<string> FeatureDataReceived;

        protected Dictionary<string, DataTable> FeatureData { get; } = new Dictionary<string, DataTable>();

        public DataTable GetData(string featureName)
        {
            return FeatureData[featureName];
        }

        public virtual List<ushort> UsedMemoryBanks()
        {
            return new List<ushort>();
        }

        protected void QueueAction(Action action, string featureName, ReadWriteStatus status, NetworkNode node)
        {
            action();
            if (FeatureData[featureName].Rows.Count > 0)
                FeatureDataReceived?.Invoke(featureName);
        }

        protected void ReadMemoryBank(ushort bank, byte address, int length, Action<CommunicationMessage> onResponse, NetworkNode node)
        {
            byte[] data = _commManager.ReadMemoryBank(node, bank, address, length);
            if (data != null)
                onResponse(new CommunicationMessage(address, data));
        }
    }
}
