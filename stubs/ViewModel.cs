// Stand-in for the host program's FeatureGenerics.ViewModel: only what the plug-in uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace FeatureGenerics.ViewModel
{
    /// <summary>
    /// A labelled value of a view model, kept under its key.
    /// </summary>
    public abstract class Parameter
    {
        protected Parameter(string key, string label)
        {
            Key = key;
            Label = label;
        }

        public event Action ValueChanged;

        public string Key { get; }
        public string Label { get; }
        public abstract object ObjectValue { get; set; }

        protected void InvokeValueChanged()
        {
            ValueChanged?.Invoke();
        }
    }

    public class Parameter<T> : Parameter
    {
        private T _value;

        public Parameter(string key, string label)
            : base(key, label)
        {
        }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                InvokeValueChanged();
            }
        }

        public override object ObjectValue
        {
            get { return Value; }
            set { Value = (T)value; }
        }
    }

    /// <summary>
    /// A feature's values as the host shows them; raises ViewModelChanged while its events are subscribed.
    /// </summary>
    public abstract class FeatureViewModel
    {
        private bool _subscribed;

        protected FeatureViewModel(string featureId, string readableName, int featureVersion, int? featureIdExtension)
        {
            FeatureId = featureId;
            ReadableName = readableName;
            FeatureVersion = featureVersion;
            FeatureIdExtension = featureIdExtension;
        }

        public event Action<bool> ViewModelChanged;

        public string FeatureId { get; }
        public string ReadableName { get; }
        public int FeatureVersion { get; }
        public int? FeatureIdExtension { get; }
        public Dictionary<string, Parameter> Parameters { get; protected set; }
        public bool HasEnabled { get; protected set; }
        public bool IsValid { get { return Parameters.Values.All(p => p.ObjectValue != null); } }

        public abstract void InitializeParameterDictionary();

        public abstract object Clone();

        public abstract bool EqualsViewModelFromDevice(FeatureViewModel other, bool compareEnable, bool compareConfiguration);

        public virtual void Copy(FeatureViewModel model)
        {
            foreach (var parameter in Parameters.Values)
                parameter.ObjectValue = model.Parameters[parameter.Key].ObjectValue;
        }

        protected bool EqualsWithParams(FeatureViewModel other, bool compareEnable, bool compareConfiguration)
        {
            return !compareConfiguration
                || Parameters.Values.All(p => Equals(p.ObjectValue, other.Parameters[p.Key].ObjectValue));
        }

        protected void SubscribeEvents()
        {
            foreach (var parameter in Parameters.Values)
                parameter.ValueChanged += OnParameterChanged;
            _subscribed = true;
        }

        protected void UnsubscribeEvents()
        {
            foreach (var parameter in Parameters.Values)
                parameter.ValueChanged -= OnParameterChanged;
            _subscribed = false;
        }

        protected void InvokeViewModelChanged(bool enabledChanged)
        {
            if (_subscribed)
                ViewModelChanged?.Invoke(enabledChanged);
        }

        private void OnParameterChanged()
        {
            InvokeViewModelChanged(false);
        }
    }
}
