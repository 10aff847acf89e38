// Stand-in for the host program's FeatureGenerics.DataHandler: only what the plug-in uses.
using System;
using FeatureGenerics.Scripts;
using FeatureGenerics.ViewModel;
using NetworkLayout;
using Utility;

namespace FeatureGenerics.DataHandler
{
    public interface IFileDataHandler
    {
        FeatureViewModel SetFeatureData(FeatureData data, bool allowLoadingEnabled, bool allowLoadingConfiguration);
        FeatureData GetFeatureData(bool allowSaving);
        bool IsDataValidForSaving();
    }

    /// <summary>
    /// A feature's entry in a saved file.
    /// </summary>
    public class FeatureData
    {
        public FeatureData(string featureId, int? featureIdExtension, int featureVersion)
        {
            FeatureId = featureId;
            FeatureIdExtension = featureIdExtension;
            FeatureVersion = featureVersion;
        }

        public string FeatureId { get; }
        public int? FeatureIdExtension { get; }
        public int FeatureVersion { get; }
    }

    /// <summary>
    /// Runs a feature's script for the host and fills the host's view model with the results.
    /// </summary>
    public abstract class FeatureDataHandlerBase
    {
        private FeatureScript _script;

        protected FeatureDataHandlerBase(FeatureViewModel viewModel, Feature feature)
        {
            Model = viewModel;
            TempModel = (FeatureViewModel)viewModel.Clone();
            FeatureId = feature.FeatureId;
        }

        /// <summary>
        /// Raised with a message for the user when the handler meets an error.
        /// </summary>
        public event Action<string> ErrorMessage;

        public FeatureViewModel Model { get; }
        public FeatureViewModel TempModel { get; }
        public string FeatureId { get; }
        public NetworkNode ReadNode { get; set; }

        public FeatureScript Script
        {
            get { return _script; }
            set
            {
                if (_script != null)
                    _script.FeatureDataReceived -= OnFeatureDataReceived;
                _script = value;
                if (_script != null)
                    _script.FeatureDataReceived += OnFeatureDataReceived;
            }
        }

        public abstract void ReadConfiguration();

        public abstract void HandleFeatureDataReceived(string featureName);

        protected void ExecuteReadWriteFunction(Action function, string featureName)
        {
            function();
        }

        protected void InvokeErrorMessage(string message)
        {
            ErrorMessage?.Invoke(message);
        }

        private void OnFeatureDataReceived(string featureName)
        {
            HandleFeatureDataReceived(featureName);
            Model.Copy(TempModel);
        }
    }
}
