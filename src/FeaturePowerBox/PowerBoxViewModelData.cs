/*
 * Holds a power box's four device-info strings as string parameters in the inherited Parameters
 * dictionary, keyed by PowerBoxDevicePar constants and labelled from localized resources. The
 * typed properties cast dictionary entries, so they depend on InitializeParameterDictionary having
 * run, which is why both constructors call it first. Clone builds an independent copy, Copy raises
 * a change notification, and equality against device data uses the base parameter comparison.
 */
using Utility;
using DeviceLayerInterface;
using FeatureGenerics.ViewModel;
using System;
using System.Collections.Generic;

namespace FeaturePowerBox
{
    public class PowerBoxViewModelData : FeatureViewModel
    {
        public PowerBoxViewModelData(string featureId, string readableName, int featureVersion = 1, int? featureIdExtension = null)
            : base(featureId, readableName, featureVersion, featureIdExtension)
        {
            InitializeParameterDictionary();
            // Starts disabled, and each value is an empty string rather than null before the first
            // read.
            HasEnabled = false;
            ((Parameter<string>)Parameters[ParameterKeys.SerialNumberKey]).Value = String.Empty;
            ((Parameter<string>)Parameters[ParameterKeys.CommercialDesignation10NcKey]).Value = String.Empty;
            ((Parameter<string>)Parameters[ParameterKeys.CommercialDesignationLlcKey]).Value = String.Empty;
            ((Parameter<string>)Parameters[ParameterKeys.SwVersionKey]).Value = String.Empty;
        }

        /// <summary>
        /// Used only by Clone. A fresh dictionary gives the clone its own Parameter objects, and
        /// FeatureViewModel.Copy then fills them from model. Because that base method is called
        /// directly, the InvokeViewModelChanged in this class's Copy override is not reached.
        /// </summary>
        private PowerBoxViewModelData(PowerBoxViewModelData model)
            : base(model.FeatureId, model.ReadableName, model.FeatureVersion, model.FeatureIdExtension)
        {
            InitializeParameterDictionary();
            base.Copy(model);
        }

        /// <summary>
        /// Each getter casts by key: a missing key throws KeyNotFoundException, and a Parameter of
        /// another type throws InvalidCastException.
        /// </summary>
        public Parameter<string> SerialNumber { get { return ((Parameter<string>)Parameters[ParameterKeys.SerialNumberKey]); } }
        public Parameter<string> CommercialDesignation10Nc { get { return ((Parameter<string>)Parameters[ParameterKeys.CommercialDesignation10NcKey]); } }
        public Parameter<string> CommercialDesignationLlc { get { return ((Parameter<string>)Parameters[ParameterKeys.CommercialDesignationLlcKey]); } }
        public Parameter<string> SwVersion { get { return ((Parameter<string>)Parameters[ParameterKeys.SwVersionKey]); } }

        public override object Clone()
        {
            return new PowerBoxViewModelData(this);
        }

        public override void Copy(FeatureViewModel model)
        {
            base.Copy(model);
            InvokeViewModelChanged(false);
        }

        public override bool EqualsViewModelFromDevice(FeatureViewModel other, bool compareEnable, bool compareConfiguration)
        {
            var model = other as PowerBoxViewModelData;
            // Any other view-model type, or null, never compares equal; matching types defer to
            // the base parameter comparison.
            if (model == null)
                return false;

            return (base.EqualsWithParams(other, compareEnable, compareConfiguration));
        }

        /// <summary>
        /// Replaces Parameters outright, so calling it again discards the current values.
        /// </summary>
        public override sealed void InitializeParameterDictionary()
        {
            Parameters = new Dictionary<string, Parameter>
            {
                {ParameterKeys.SerialNumberKey, new Parameter<string>(ParameterKeys.SerialNumberKey, Strings.SerialNumberLabel)},
                {ParameterKeys.CommercialDesignation10NcKey, new Parameter<string>(ParameterKeys.CommercialDesignation10NcKey, Strings.CommercialDesignation10NcLabel)},
                {ParameterKeys.CommercialDesignationLlcKey, new Parameter<string>(ParameterKeys.CommercialDesignationLlcKey, Strings.CommercialDesignationLlcLabel)},
                {ParameterKeys.SwVersionKey, new Parameter<string>(ParameterKeys.SwVersionKey, Strings.SwVersionLabel)},
            };
        }

        private static class ParameterKeys
        {
            public static string SerialNumberKey { get { return PowerBoxDevicePar.SERIAL_NUMBER; } }
            public static string CommercialDesignation10NcKey { get { return PowerBoxDevicePar.TENNC_NUMBER; } }
            public static string CommercialDesignationLlcKey { get { return PowerBoxDevicePar.LLC_NUMBER; } }
            public static string SwVersionKey { get { return PowerBoxDevicePar.SW_VERSION; } }
        }
    }
}
