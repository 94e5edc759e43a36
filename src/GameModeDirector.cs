/*
 * Shows and hides this object's direct children by tweening their scale: Awake records each
 * child's starting scale and collapses all of them to zero, _startDirection grows them back one by
 * one and _endDirection shrinks them one by one. Both routines return IEnumerator<float>, so they
 * are driven by MEC's Timing rather than Unity's StartCoroutine.
 */
using UnityEngine;
using System.Collections.Generic;
using GardeDor.ZeroMonoBehaviour;
using DG.Tweening;
using MEC;

public class GameModeDirector : ZeroMonoBehaviour, IDirector {
	private  Transform[] childs;
	private Vector3[] childRestScales;
	private const float GAME_MODE_SCALE_TIME = 0.1f;
	private const float TIME_INTERVAL_GAME_MODE_SCALE = 0.1f;
	
	void Awake() {
		childs = new Transform[transform.childCount];
		childRestScales = new Vector3[transform.childCount];
		
		for (int i = 0; i < transform.childCount; i++) {
			childs [i] = transform.GetChild (i);
			childRestScales [i] = childs [i].localScale;
		}
		endDirectionInstantly();
	}

	public IEnumerator<float> _startDirection(bool instantUpdate) {
		for (int i = 0; i < childs.Length; i++) {
			childs[i].DOScale(childRestScales[i], timeToTween(instantUpdate,GAME_MODE_SCALE_TIME));
			yield return Timing.WaitForSeconds(timeToTween(instantUpdate,TIME_INTERVAL_GAME_MODE_SCALE));
		}
	}

	public IEnumerator<float> _endDirection(bool instantUpdate) {
		for (int i = 0; i < childs.Length; i++) {
			childs[i].DOScale( Vector3.zero,timeToTween(instantUpdate,GAME_MODE_SCALE_TIME));
			yield return Timing.WaitForSeconds(timeToTween(instantUpdate,TIME_INTERVAL_GAME_MODE_SCALE));
		}
	}

	public void endDirectionInstantly(){
		for (int i = 0; i < childs.Length; i++) {
			childs[i].localScale = Vector3.zero;
		}
	}

}
