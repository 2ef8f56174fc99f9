/*
 * Language switcher that hands out text per tag and also accepts observers.
 */
using UnityEngine;

namespace ACCESS.MultiLanguage
{
	public interface iLangBehaviour : iLangTextObserable
	{
		void ChangeLanguage(SystemLanguage language);
		string GetTextForTag(MultiLangTagName tagName);
	}
}
