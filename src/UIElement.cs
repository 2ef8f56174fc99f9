/// <summary>
/// Anything that can render itself through a single Draw call.
/// </summary>
public interface UIElement
{
	void Draw();
}
