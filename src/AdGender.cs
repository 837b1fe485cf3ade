/// <summary>
/// Three gender values; UNKNOWN is zero, so default-initialized fields read as unknown.
/// </summary>
public enum AdGender {
	UNKNOWN = 0,
	MALE = 1,
	FEMALE = 2,
}
