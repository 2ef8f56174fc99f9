/*
 * Declares the editing side of the language data: adding and removing tags and supported
 * languages, and listing the languages.
 */
namespace ACCESS.MultiLanguage
{
    using System.Collections.Generic;
    using UnityEngine;

    public interface iMultilangData
    {
        void AddNewTag(MultiLangTagName tagName);
        void RemoveTag(MultiLangTagName tagName);

        void AddSupportLanguage(SystemLanguage language);
        void RemoveSupportLanguage(SystemLanguage language);
        List<SystemLanguage> SupportLanguages();
    }
}
