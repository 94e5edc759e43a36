using System.Collections.Generic;
using UnityEngine;
using MEC;

namespace GardeDor.ZeroMonoBehaviour
{
    /// <summary>
    /// Animates a group in (start) and out (end); with instantUpdate the motion takes no time.
    /// </summary>
    public interface IDirector
    {
        IEnumerator<float> _startDirection(bool instantUpdate);

        IEnumerator<float> _endDirection(bool instantUpdate);

        void endDirectionInstantly();
    }

    /// <summary>
    /// Base behaviour that starts its own direction through MEC when it starts, if it is an
    /// IDirector.
    /// </summary>
    public class ZeroMonoBehaviour : MonoBehaviour
    {
        void Start()
        {
            IDirector director = this as IDirector;
            if (director != null)
                Timing.RunCoroutine(director._startDirection(false));
        }

        /// <summary>
        /// Duration of a tween or wait: 0 when instantUpdate, else time.
        /// </summary>
        protected float timeToTween(bool instantUpdate, float time)
        {
            return instantUpdate ? 0 : time;
        }
    }
}
