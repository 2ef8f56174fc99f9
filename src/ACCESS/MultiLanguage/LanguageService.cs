/*
 * Keeps the per-language tag texts in memory and answers lookups from them, using an iLangProvider
 * for the first load and for every save. The list the provider returns is kept without copying.
 * The tag and language add and remove methods change that list and then hand it back through
 * SaveLangData. SetTagText changes memory only and waits for Apply.
 */
namespace ACCESS.MultiLanguage
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public class LanguageService : iMultilangService
    {
        private iLangProvider lanDataProvider;
        private List<SupportLanguages> languages;

        public LanguageService(iLangProvider lanDataProvider)
        {
            this.lanDataProvider = lanDataProvider;
            this.languages = lanDataProvider.LoadLangData();
        }

        #region iMultiLangData implementation

        /// <summary>
        /// There is no duplicate check. The new entries have null text, so GetTagText returns null
        /// for them rather than the tag name.
        /// </summary>
        public void AddNewTag(MultiLangTagName tagName)
        {
            foreach (var supLanguage in this.languages)
            {
                supLanguage.textForTags.Add(new TextForTags()
                {
                    tag = tagName
                });
            }
            lanDataProvider.SaveLangData(languages);
        }

        public void RemoveTag(MultiLangTagName tagName)
        {
            foreach (var supLanguage in this.languages)
            {
                // Only the first entry with this tag is removed from each language.
                var oldTag = supLanguage.textForTags.Find(c => c.tag.Equals(tagName));
                if (oldTag != null)
                {
                    supLanguage.textForTags.Remove(oldTag);
                }
            }
            lanDataProvider.SaveLangData(languages);
        }

        /// <summary>
        /// There is no duplicate check. Later lookups use the first entry for a language.
        /// </summary>
        public void AddSupportLanguage(SystemLanguage language)
        {
            this.languages.Add(new SupportLanguages()
            {
                language = language,
                textForTags = new List<TextForTags>()
            });
            lanDataProvider.SaveLangData(languages);
        }

        public void RemoveSupportLanguage(SystemLanguage language)
        {
            // An unknown language gives null, Remove then does nothing, and the list is still
            // saved.
            var oldLanguage = this.languages.Find(c => c.language.Equals(language));
            this.languages.Remove(oldLanguage);
            lanDataProvider.SaveLangData(languages);
        }

        public List<SystemLanguage> SupportLanguages()
        {
            return this.languages.Select(c => c.language).ToList();
        }

        public string GetTagText(SystemLanguage language, MultiLangTagName tagName)
        {
            var supLanguage = this.languages.Find(c => c.language.Equals(language));
            // Example: asking for a language that was never added returns "".
            if (supLanguage == null)
                return string.Empty;

            var textForTag = supLanguage.textForTags.Find(c => c.tag.Equals(tagName));
            // A missing tag falls back to its ToString name, so untranslated labels still show
            // something.
            if (textForTag == null)
                return tagName.ToString();

            return textForTag.text;
        }

        public void SetTagText(SystemLanguage language, MultiLangTagName tagName, string text)
        {
            // Precondition: the language must be supported, or supLanguage is null and the next
            // line throws a NullReferenceException.
            var supLanguage = this.languages.Find(c => c.language.Equals(language));
            var textForTag = supLanguage.textForTags.Find(c => c.tag.Equals(tagName));
            if (textForTag == null)
            {
                textForTag = new TextForTags()
                {
                    tag = tagName,

                };
                supLanguage.textForTags.Add(textForTag);
            }
            textForTag.text = text;
        }

        public void Apply()
        {
            this.lanDataProvider.SaveLangData(this.languages);
        }
        #endregion
    }
}
