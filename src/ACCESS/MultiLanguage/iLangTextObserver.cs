/*
 * Callback for objects that must refresh when the language changes.
 */
namespace ACCESS.MultiLanguage
{
	public interface iLangTextObserver
	{
		void OnChangeLanguage();
	}
}
