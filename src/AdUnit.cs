/// <summary>
/// Interstitial placements; AdmobHelper maps each one to its ad unit id.
/// </summary>
public enum AdUnit {
	ADMOB_BETWEEN_LEVELS_INTERSTITIAL,
	ADMOB_EXIT_SESSION_INTERSTITIAL
}
