/// <summary>
/// How a panel takes its size: ALL takes its parent's rect.
/// </summary>
public enum Fill
{
	NONE = 0,
	ALL = 1
}
