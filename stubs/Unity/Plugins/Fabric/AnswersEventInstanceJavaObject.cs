// Stand-in for the Fabric SDK (Fabric.Answers.Internal.AnswersEventInstanceJavaObject): only the members the game's scripts call.
using UnityEngine;

namespace Fabric.Answers.Internal
{
    public class AnswersEventInstanceJavaObject
    {
        public AndroidJavaObject javaObject;
    }
}
