/// <summary>
/// Eight style states: four base states, then the same four as "on" variants.
/// </summary>
public enum AccessStyleState
{
	NORMAL = 0,
	ACTIVE = 1,
	HOVER = 2,
	FOCUSED = 3,
	ON_NORMAL = 4,
	ON_ACTIVE = 5,
	ON_HOVER = 6,
	ON_FOCUSED = 7
}
