using DG.Tweening;
using UnityEngine;

public class Sequences : MonoBehaviour {

	public Transform target;

	void Start () {

		var seq = DOTween.Sequence();
		// Add a movement tween at the beginning
		seq.Append(target.DOMoveY(2, 1));
		// Add a rotation tween as soon as the previous one starts
		seq.Join(target.DORotate(new Vector3(0, 135, 0), 1));
		// Insert a scale tween at the end of the sequence
		seq.Append(target.DOScaleY(0.2f, 1));
		// Insert a relative movement at time 0 (i.e. at the start of the sequence)
		seq.Insert(0, target.DOMoveX(4, seq.Duration()).SetRelative());
		// Loop the whole sequence 4 times, going back and forth
		seq.SetLoops(4, LoopType.Yoyo);

	}

}
