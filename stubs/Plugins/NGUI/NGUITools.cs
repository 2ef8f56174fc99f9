// Stand-in for NGUI (UI library): the one helper the inventory scripts use.
public static class NGUITools
{
	// Both ends included, unlike the engine's integer Random.Range.
	public static int RandomRange(int min, int max)
	{
		return UnityEngine.Random.Range(min, max + 1);
	}
}
