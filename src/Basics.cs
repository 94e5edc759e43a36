using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour {

	public Transform cubeA;
	public Transform cubeB;

	void Start () {

		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);

		// Your first animation!
		// Move the target by [-2,2,0] in 1 second with relative motion
		// and loop it indefinitely using a Yoyo loop type
		cubeA.DOMove(new Vector3(-2, 2, 0), 1)
			.SetRelative()
			.SetLoops(-1, LoopType.Yoyo);

		// Same relative yoyo move as cubeA, written with the generic getter/setter tween so any
		// property could be animated this way.
		DOTween.To(()=> cubeB.position, x=> cubeB.position = x, new Vector3(-2,2,0), 1)
			.SetRelative()
			.SetLoops(-1, LoopType.Yoyo);
	}

}
