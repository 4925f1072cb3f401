/*
 * Holds the Answers singleton fetched through a static getInstance call on the Java class, and
 * forwards event logging to it by Java method name.
 */
using UnityEngine;
namespace Fabric.Answers.Internal
{
    class AnswersSharedInstanceJavaObject
    {
        AndroidJavaObject javaObject;

        public AnswersSharedInstanceJavaObject()
        {
            AndroidJavaClass javaClass = new AndroidJavaClass("com.crashlytics.android.answers.Answers");
            javaObject = javaClass.CallStatic<AndroidJavaObject>("getInstance");
        }

        public void Log (string methodName, AnswersEventInstanceJavaObject eventInstance)
        {

            // Calls the named Java method on the singleton, passing the event wrapper's underlying
            // Java object as the only argument.
            javaObject.Call(methodName, eventInstance.javaObject);
        }
    }
}
