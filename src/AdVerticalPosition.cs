/// <summary>
/// Vertical placement choices; CENTER_VERTICAL is zero, so it is the default value.
/// </summary>
public enum AdVerticalPosition {
	CENTER_VERTICAL = 0,
	TOP = 1,
	BOTTOM = 2,
}
