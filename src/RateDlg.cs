/// <summary>
/// Shared state set by UIMediator's RATE case: whether a rating is under way and the real time it
/// began.
/// </summary>
public class RateDlg {
	public static bool rating;
	public static float startRateTime;
}
