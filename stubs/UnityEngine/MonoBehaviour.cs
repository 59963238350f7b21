// Stand-in for UnityEngine.MonoBehaviour (Unity engine): coroutines and Invoke. Messages (Awake, Start, Update, ...) are sent by Engine.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Coroutines.Start(this, routine, null);

        public Coroutine StartCoroutine(string methodName) =>
            Coroutines.Start(this, (IEnumerator)Engine.FindMethod(GetType(), methodName).Invoke(this, null), methodName);

        public void StopCoroutine(string methodName) => Coroutines.StopAll(this, methodName);

        public void StopAllCoroutines() => Coroutines.StopAll(this);

        public void Invoke(string methodName, float time) => Coroutines.Invoke(this, methodName, time);
    }
}
