using UnityEngine;

public enum Ease {
	LINEAR,
	ELASTIC_IN_OUT
}

/// <summary>
/// Maps a progress from 0 to 1 through an easing curve; progress outside 0..1 is clamped first.
/// </summary>
public class EasingProvider {

	public static float get(Ease ease, float t) {
		t = Mathf.Clamp01 (t);
		if (ease == Ease.ELASTIC_IN_OUT) {
			if (t == 0 || t == 1)
				return t;
			// Two damped sine halves with a 0.45 period; each half overshoots its end a little.
			float period = 0.45f;
			float shift = period / 4;
			if (t < 0.5f) {
				float s = 2 * t - 1;
				return -0.5f * Mathf.Pow (2, 10 * s) * Mathf.Sin ((s - shift) * (2 * Mathf.PI) / period);
			}
			float e = 2 * t - 1;
			return 0.5f * Mathf.Pow (2, -10 * e) * Mathf.Sin ((e - shift) * (2 * Mathf.PI) / period) + 1;
		}
		return t;
	}
}
