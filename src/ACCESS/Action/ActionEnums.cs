/*
 * Enum choices for actions: animation control, on/off switching, sound control, which transform
 * property to change, and play mode.
 */
namespace ACCESS.Action
{
	public enum ActionAnimationType
	{
		Run = 0,
		Stop = 1,
		Pause = 2,
		Continue = 3
	}

	public enum ActionOnOff
	{
		On = 0,
		Off = 1,
		PingPong = 2,
		None = 3
	}

	public enum ActionSoundType
	{
		Play = 0,
		Stop = 1,
		PingPong = 2
	}

	public enum ActionTransformationType
	{
		Position = 0,
		Rotation = 1,
		Scale = 2
	}

	public enum AnimationPlayType
	{
		Once = 0,
		PingPong = 1
	}
}
