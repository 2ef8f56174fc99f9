namespace ACCESS.MultiLanguage
{
    using System.Collections.Generic;
    using UnityEngine;

    /// <summary>
    /// Unity stores enum fields by their numeric value, so reordering or inserting members changes
    /// which text an existing entry maps to.
    /// </summary>
    public enum MultiLangTagName
    {
        EN_HELP,
        EN_HELP_SUB,
        EN_NEXT,
        INTRO,
        EN_INTRO_SUB,
        EN_VERIFY,
        EN_APPLICATION_LOGO
    }

    public interface iMultilangService : iMultilangData
    {
        string GetTagText(SystemLanguage language, MultiLangTagName tagName);
        void SetTagText(SystemLanguage language, MultiLangTagName tagName, string text);

        void Apply();
    }

    public interface iLangBehaviour : iLangTextObserable
    {
        void ChangeLanguage(SystemLanguage language);
        string GetTextForTag(MultiLangTagName tagName);
    }

    public interface iMultilangData
    {
        void AddNewTag(MultiLangTagName tagName);
        void RemoveTag(MultiLangTagName tagName);

        void AddSupportLanguage(SystemLanguage language);
        void RemoveSupportLanguage(SystemLanguage language);
        List<SystemLanguage> SupportLanguages();
    }

    public interface iLangTextObserable
    {
        void AddObserable(iLangTextObserver observer);
        void RemObserable(iLangTextObserver observer);
    }

    public interface iLangTextObserver
    {
        void OnChangeLanguage();
    }

    /// <summary>
    /// One save overload replaces a single language's entry. The other replaces the whole list.
    /// </summary>
    public interface iLangProvider
    {
        List<SupportLanguages> LoadLangData();
        void SaveLangData(SupportLanguages langData);
        void SaveLangData(List<SupportLanguages> langData);
    }
}
