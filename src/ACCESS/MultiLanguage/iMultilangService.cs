/*
 * Editing contract for a translation table. Tags and supported languages form its two axes, and
 * text is read or written per language-and-tag pair. Apply takes no arguments, so it acts on
 * whatever state the earlier calls built up.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ACCESS.MultiLanguage
{
	public interface iMultilangService
	{
		void AddNewTag(MultiLangTagName tagName);
		void RemoveTag(MultiLangTagName tagName);
		void AddSupportLanguage(SystemLanguage language);
		void RemoveSupportLanguage(SystemLanguage language);
		List<SystemLanguage> SupportLanguages();
		string GetTagText(SystemLanguage language, MultiLangTagName tagName);
		void SetTagText(SystemLanguage language, MultiLangTagName tagName, string text);
		void Apply();
	}
}
