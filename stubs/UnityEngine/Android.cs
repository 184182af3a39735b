// Stand-in for UnityEngine.AndroidJavaClass/AndroidJavaObject, as GhInApp uses them: the current
// activity is the billing plugin. Like the device plugin it answers through UnitySendMessage to the
// "GhInApp" object. It answers every purchase unpaid; only a test's own call to AnswerPaid makes it
// answer paid.
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        static bool paid;

        /// <summary>For tests only: the next purchases answer paid.</summary>
        public static void AnswerPaid(bool value) { paid = value; }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("Android " + methodName);
            if (methodName != "InAppBuyItem_U") return;
            GameObject target = Engine.Objects.FirstOrDefault(go => go.name == "GhInApp");
            if (target == null) return;
            if (!paid) { target.SendMessage("InAppBuyItemResult_J", "0"); return; }
            target.SendMessage("InAppBuyItemResult_J", "1");
            target.SendMessage("InAppConsumeResult_J", "{\"Result\":0,\"purchaseData\":\"{\\\"orderId\\\":\\\"test-" + args[0] + "\\\"}\"}");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string fieldName) where T : new() { return new T(); }
    }
}
