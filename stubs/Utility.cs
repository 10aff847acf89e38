// Stand-in for the host program's Utility assembly: only what the plug-in uses.
namespace Utility
{
    /// <summary>
    /// A feature of the host's feature set: its id and short name.
    /// </summary>
    public class Feature
    {
        public Feature(string featureId, string shortName)
        {
            FeatureId = featureId;
            ShortName = shortName;
        }

        public string FeatureId { get; }
        public string ShortName { get; }
    }

    /// <summary>
    /// The power box feature, with the table and column names its script and data handler share.
    /// </summary>
    public class PowerBoxFeature : Feature
    {
        public PowerBoxFeature()
            : base("PowerBox", "Power box")
        {
        }

        public string DeviceInfo { get { return "DeviceInfo"; } }
        public string SerialNumber { get { return "SerialNumber"; } }
        public string CommercialDesignation10Nc { get { return "CommercialDesignation10Nc"; } }
        public string CommercialDesignationLlc { get { return "CommercialDesignationLlc"; } }
        public string SwVersion { get { return "SwVersion"; } }
    }

    public static class FeatureSet
    {
        public static PowerBoxFeature PowerBox { get; } = new PowerBoxFeature();
    }

    public class PrivilegesData
    {
    }
}
