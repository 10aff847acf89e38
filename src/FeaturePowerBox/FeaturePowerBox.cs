/*
 * Plugs the power-box feature into the generic feature framework. It hands out a PowerBoxScript
 * for reads, a PowerBoxViewModel for display, and a PowerBoxDataHandler bound to that view model;
 * the handler later drives the script to fill the model.
 */
using Utility;
using NetworkLayout;
using CommLayer;
using CommLayerInterface;
using DeviceLayerInterface;
using FeatureGenerics;
using FeatureGenerics.Interfaces;
using FeatureGenerics.DataHandler;
using FeatureGenerics.ViewModel;
using FeatureGenerics.Scripts;

namespace FeaturePowerBox
{
    public class FeaturePowerBox : IFeaturePlugin
    {
        public string FeatureId { get { return FeatureSet.PowerBox.FeatureId; } }

        public FeatureScript GetScript(string scriptId, ICommunicationManager commManager, object specialParametersObject = null)
        {
            // Only the read script id is served; any other id yields null, so callers must handle
            // a missing script.
            if (scriptId == FeaturePowerBoxScripts.Read)
                return (new PowerBoxScript(commManager));
            else
                return null;
        }

        public FeatureViewModel GetViewModel(int featureVersion, string featureId = null, string readableName = null, object specialParametersObject = null)
        {
            // The featureId and readableName arguments are ignored; both ids come from
            // FeatureSet.PowerBox.
            return new PowerBoxViewModel(FeatureSet.PowerBox.FeatureId, FeatureSet.PowerBox.ShortName, featureVersion: featureVersion);
        }

        public void InitializeViewModel(IDeviceProperties properties, FeatureViewModel viewModel, NetworkNode readNode = null)
        {
            
        }

        public FeatureDataHandlerBase GetDataHandler(FeatureViewModel viewModel, IFeatures featureSet = null, PrivilegesData privilegesData = null)
        {
            return (new PowerBoxDataHandler(viewModel));
        }
    }
}
