/*
 * Keeps each enabled feature with its raw comma-separated parameter string, plus lists parsed from
 * two of them. ApplyFeature records a feature and, for the presence-status and lifespan features,
 * rebuilds SupportedPresenceStates or SupportedLifespanStrings and DefaultLifespanIndex from the
 * stored string. ClearFeatures returns everything to the empty state with no default lifespan.
 */
using System.Collections.Generic;
using SPttComLib;

namespace SecurePttWindowsClient
{
    public class Features
    {
        public Dictionary<EControlType, string> SupportedFeatures = new Dictionary<EControlType, string>();
        public List<int> SupportedPresenceStates = new List<int>();
        public List<string> SupportedLifespanStrings = new List<string>();
        /// <summary>
        /// -1 means no lifespan entry was marked as the default.
        /// </summary>
        public int DefaultLifespanIndex = -1;

        public void ClearFeatures()
        {
            SupportedFeatures.Clear();
            SupportedPresenceStates.Clear();
            SupportedLifespanStrings.Clear();
            DefaultLifespanIndex = -1;
        }

        /// <summary>
        /// A disabled feature is not added, but an earlier entry for it stays in the dictionary.
        /// The parsed lists below are rebuilt from whatever is stored, so they come out empty if
        /// the feature was never enabled.
        /// </summary>
        public void ApplyFeature(EControlType feature, bool enabled, string parameters)
        {
            if (enabled)
            {
                if (!SupportedFeatures.ContainsKey(feature))
                    SupportedFeatures.Add(feature, parameters);
                else
                    SupportedFeatures[feature] = parameters;
            }

            switch (feature)
            {
                case EControlType.eSetPresenceStatusPermitted:
                    {
                        SupportedPresenceStates = FeaturesListIntParams(EControlType.eSetPresenceStatusPermitted);
                    } break;
                case EControlType.eLifespanValuesPermitted:
                    {
                        int defaultIndex;
                        SupportedLifespanStrings = FeaturesListStringParams(EControlType.eLifespanValuesPermitted, out defaultIndex);
                        DefaultLifespanIndex = defaultIndex;
                    } break;
            }
        }

        public bool HasSupportedFeature(EControlType feature)
        {
            return SupportedFeatures.ContainsKey(feature);
        }

        public bool HasSupportedPresenceState(EPresenceStatusTypes presenceStatus)
        {
            return SupportedPresenceStates.Contains((int)presenceStatus);
        }

        /// <summary>
        /// Splits on commas without trimming, so "a, b" gives "a" and " b". A missing or empty
        /// entry gives an empty list.
        /// </summary>
        private List<string> FeaturesListStringParams(EControlType feature)
        {
            List<string> list = new List<string>();
            if (SupportedFeatures.ContainsKey(feature))
            {
                var features = SupportedFeatures[feature];
                if (!string.IsNullOrEmpty(features))
                    list.InsertRange(0, features.Split(','));
            }
            return list;
        }

        private List<string> FeaturesListStringParams(EControlType feature, out int defaultValueIndex)
        {
            defaultValueIndex = -1;
            var list = FeaturesListStringParams(feature);
            for (var i = 0; i < list.Count; ++i)
            {
                // A leading asterisk marks the default entry and is stripped. If several entries
                // carry one, the last index wins. For example, "1h,*1d,1w" gives [1h,1d,1w] with
                // index 1.
                if (list[i].StartsWith("*"))
                {
                    defaultValueIndex = i;
                    list[i] = list[i].Remove(0, 1);
                }
            }
            return list;
        }

        private List<int> FeaturesListIntParams(EControlType feature)
        {
            List<int> list = new List<int>();

            foreach (var feature_param in FeaturesListStringParams(feature))
            {
                int feature_int_param;
                if (int.TryParse(feature_param, out feature_int_param))
                    list.Add(feature_int_param);
                else
                {
                    list.Clear();
                    break;
                }
            }
            return list;
        }

        private List<int> FeaturesListIntParams(EControlType feature, out int defaultValue)
        {
            var list = FeaturesListIntParams(feature);
            // The default is the first value in the original order, read before the sort.
            defaultValue = list.Count > 0 ? list[0] : -1;
            list.Sort();
            return list;
        }
    }
}
