// Stand-in for Firebase Analytics (an analytics service, not rebuilt): each event is written with its
// parameters to standard output.
using System;
using System.Linq;

namespace Firebase.Analytics
{
    public class Parameter
    {
        private readonly string m_Name;
        private readonly object m_Value;

        public Parameter(string parameterName, string parameterValue) : this(parameterName, (object)parameterValue) { }
        public Parameter(string parameterName, long parameterValue) : this(parameterName, (object)parameterValue) { }
        public Parameter(string parameterName, double parameterValue) : this(parameterName, (object)parameterValue) { }

        private Parameter(string parameterName, object parameterValue)
        {
            m_Name = parameterName;
            m_Value = parameterValue;
        }

        public override string ToString() { return m_Name + "=" + m_Value; }
    }

    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name)
        {
            LogEvent(name, new Parameter[0]);
        }

        public static void LogEvent(string name, string parameterName, double parameterValue)
        {
            LogEvent(name, new Parameter(parameterName, parameterValue));
        }

        public static void LogEvent(string name, params Parameter[] parameters)
        {
            // This only prints; the real LogEvent sends the event to Firebase.
            Console.WriteLine("Analytics: " + string.Join(" ", new[] { name }.Concat(parameters.Select(p => p.ToString()))));
        }
    }
}
