/// <summary>
/// View lifecycle: load, unload, and a refresh driven by a boolean flag.
/// </summary>
public interface UIView
{
	void LoadView();
	void UnLoadView();
	void UpdateUI(bool tf);
}
