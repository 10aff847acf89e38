/*
 * Holds event subscriptions that are made on construction and dropped while Copy replaces its
 * values, then restored before a final change notification is raised.
 */
using FeatureGenerics.ViewModel;

namespace FeaturePowerBox
{
    public sealed class PowerBoxViewModel : PowerBoxViewModelData
    {
        public PowerBoxViewModel(string featureId, string readableName, int featureVersion = 1, int? featureIdExtension = null)
            : base(featureId, readableName, featureVersion, featureIdExtension)
        {
            SubscribeEvents();
        }

        public override void Copy(FeatureViewModel model)
        {
            UnsubscribeEvents();
            base.Copy(model);
            SubscribeEvents();
            InvokeViewModelChanged(false);
        }
    }
}
