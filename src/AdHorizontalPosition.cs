/// <summary>
/// Horizontal placement choices; CENTER_HORIZONTAL is zero, so it is the default value.
/// </summary>
public enum AdHorizontalPosition {
	CENTER_HORIZONTAL = 0,
	LEFT = 1,
	RIGHT = 2,
}
