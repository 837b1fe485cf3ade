/// <summary>
/// Two orientation choices; HORIZONTAL is zero, so it is the default value.
/// </summary>
public enum AdOrientation {
	HORIZONTAL = 0,
	VERTICAL = 1,
}
