namespace FeaturePowerBox
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Strings()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManagerInstance
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("FeaturePowerBox.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo ResourceCulture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CommercialDesignationLlcLabel
        {
            get
            {
                return ResourceManagerInstance.GetString("PowerBoxViewModel_CommercialDesignationLlc", resourceCulture);
            }
        }

        internal static string CommercialDesignation10NcLabel
        {
            get
            {
                return ResourceManagerInstance.GetString("PowerBoxViewModel_CommercialDesignation10Nc", resourceCulture);
            }
        }

        internal static string SerialNumberLabel
        {
            get
            {
                return ResourceManagerInstance.GetString("PowerBoxViewModel_SerialNumber", resourceCulture);
            }
        }

        internal static string SwVersionLabel
        {
            get
            {
                return ResourceManagerInstance.GetString("PowerBoxViewModel_SwVersion", resourceCulture);
            }
        }
    }
}
