/// <summary>
/// Five named sizes numbered 0 to 4; BANNER is zero, so it is the default.
/// </summary>
public enum AdSize {
	BANNER = 0,
	IAB_MRECT = 1,
	IAB_BANNER = 2,
	IAB_LEADERBOARD = 3,
	SMART_BANNER = 4,
}
