// Stand-in for Unity Analytics (UnityEngine.Analytics): each custom event is printed, one line
// each, instead of being sent to the analytics service.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName)
        {
            return CustomEvent(customEventName, new Dictionary<string, object>());
        }

        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            SceneManager.Print("Analytics: " + customEventName + string.Concat(eventData.Select(p => " " + p.Key + "=" + p.Value)));
            return AnalyticsResult.Ok;
        }
    }
}
