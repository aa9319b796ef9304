// Stand-ins for the outside services the game's plugins reach (not their code). The billing
// activity records each BillItem and answers unpaid; only a test's own call may make it answer paid.
// The ad service shows no ad; analytics only logs the call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaClass
    {
        private const int Failed = 1, Paid = 2;
        /// <summary>The items billed so far, in order.</summary>
        public static readonly List<string> Billed = new List<string>();
        /// <summary>Set only by a test: the next purchase answers paid.</summary>
        public static bool AnswerPaid;
        private static int s_Result;
        private readonly string m_ClassName;

        public AndroidJavaClass(string className) { m_ClassName = className; }

        public void CallStatic(string methodName, params object[] args)
        {
            if (m_ClassName != "com.ggee.examples.billing.BillingActivity") return;
            if (methodName == "BillItem") { Billed.Add((string)args[0]); s_Result = AnswerPaid ? Paid : Failed; }
            else if (methodName == "ResetBillResult") s_Result = 0;
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object result = methodName == "GetBillResult" ? s_Result : 0;
            return (T)result;
        }
    }
}

public class PGAdvertise
{
    public static readonly PGAdvertise sharedInstance = new PGAdvertise();
    public bool IsShowing() { return false; }
}

public static class FlurryAndroid
{
    public static void onEndSession() { UnityEngine.Debug.Log("FlurryAndroid.onEndSession"); }
}
