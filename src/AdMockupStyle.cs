/// <summary>
/// Two style choices, DARK and LIGHT; DARK is zero, so it is the default.
/// </summary>
public enum AdMockupStyle {
	DARK = 0,
	LIGHT = 1,
}
