/*
 * Storage contract that loads all language data and saves one entry or a list.
 */
using System.Collections.Generic;

namespace ACCESS.MultiLanguage
{
	public interface iLangProvider
	{
		List<SupportLanguages> LoadLangData();
		void SaveLangData(SupportLanguages langData);
		void SaveLangData(List<SupportLanguages> languageses);
	}
}
