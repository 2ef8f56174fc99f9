/*
 * Adds and removes the observers that react to language changes.
 */
namespace ACCESS.MultiLanguage
{
	public interface iLangTextObserable
	{
		void AddObserable(iLangTextObserver observer);
		void RemObserable(iLangTextObserver observer);
	}
}
