// Stand-in for More Effective Coroutines (MEC): coroutines of IEnumerator<float> that run on game
// time. A yielded value is the game time to resume at, which Timing.WaitForSeconds gives; the
// first segment runs at once, the rest from a hidden updater object that survives scene loads.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace MEC
{
    public struct CoroutineHandle { }

    public static class Timing
    {
        static readonly List<IEnumerator<float>> running = new List<IEnumerator<float>>();
        static GameObject updater;

        public static float WaitForSeconds(float waitTime) { return Time.time + waitTime; }

        public static CoroutineHandle RunCoroutine(IEnumerator<float> coroutine)
        {
            if (updater == null)
            {
                updater = new GameObject("[Timing]", typeof(Updater));
                Object.DontDestroyOnLoad(updater);
                running.Clear();
            }
            if (coroutine.MoveNext()) running.Add(coroutine);
            return new CoroutineHandle();
        }

        class Updater : MonoBehaviour
        {
            void Update()
            {
                foreach (IEnumerator<float> coroutine in running.ToList())
                    if (Time.time + 1e-5f >= coroutine.Current && !coroutine.MoveNext()) running.Remove(coroutine);
            }
        }
    }
}
