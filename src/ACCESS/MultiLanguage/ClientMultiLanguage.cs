/*
 * Holds the language data types and the objects that supply them. TextForTags pairs a tag with its
 * text, SupportLanguages groups those pairs under one SystemLanguage, and PrefabLanguageService is
 * the ScriptableObject that holds the list. LangAssetProvider loads or creates that object as an
 * asset through the editor's AssetDatabase and lets callers replace entries. LangClientProvider
 * instantiates a copy loaded from Resources and refuses every write. ClientMultiLanguage keeps a
 * current language, asks its iMultilangService for tag text in it, and tells every registered
 * observer when ChangeLanguage switches it.
 */
using UnityEngine;

namespace ACCESS.MultiLanguage
{
    using System.Collections.Generic;
    using System.Xml.Serialization;


    [System.Serializable]
    public class TextForTags
    {
        public MultiLangTagName tag;
        public string text;
    }

    [System.Serializable]
    public class SupportLanguages
    {
        public SystemLanguage language;      
        public List<TextForTags> textForTags;        
    }

    public class ClientMultiLanguage : iLangTextObserable, iLangBehaviour
    {
        private iMultilangService langService;
        private SystemLanguage language;
        /// <summary>
        /// Registration order is kept and duplicates are allowed, so an observer added twice is
        /// told twice. Observers must not add or remove observers inside OnChangeLanguage, because
        /// Notify walks this list with foreach.
        /// </summary>
        private List<iLangTextObserver> observers = new List<iLangTextObserver>();

        public ClientMultiLanguage(iMultilangService langService, SystemLanguage language)
        {
            this.langService = langService;
            this.language = language;
        }

        #region Observers
        public void AddObserable(iLangTextObserver observer)
        {
            observers.Add(observer);
        }

        public void RemObserable(iLangTextObserver observer)
        {
            observers.Remove(observer);
        }

        private void Notify()
        {
            foreach (var observer in observers)
            {
                observer.OnChangeLanguage();
            }
        }
        #endregion
        /// <summary>
        /// The language is set before Notify so that observers calling GetTextForTag in their
        /// callback already get the new text. They are told even when the language is unchanged.
        /// </summary>
        public void ChangeLanguage(SystemLanguage lang)
        {
            this.language = lang;
            Notify();
        }

        public string GetTextForTag(MultiLangTagName tagName)
        {
            return this.langService.GetTagText(language, tagName);
        }
    }

    public class LangAssetProvider : iLangProvider
    {
        private const string defAssetPath = "Assets/Resources/";

        private string assetPath = string.Empty;
        private PrefabLanguageService asset;

        public LangAssetProvider(string prefabName)
        {
            // For example, "PrefabLanguageService" gives
            // "Assets/Resources/PrefabLanguageService.asset", which Resources.Load can later find
            // by the bare name.
            this.assetPath = defAssetPath + prefabName + ".asset";
            this.asset = LoadOrCreateAsset();
        }

        /// <summary>
        /// Loads the asset at assetPath through the editor's asset database, or creates it there with
        /// no languages.
        /// </summary>
        private PrefabLanguageService LoadOrCreateAsset()
        {
            var loaded = (PrefabLanguageService)UnityEditor.AssetDatabase.LoadAssetAtPath(this.assetPath, typeof(PrefabLanguageService));
            // A newly created asset gets an empty list rather than null, so LoadLangData can be
            // enumerated at once.
            if (loaded == null)
            {
                loaded = ScriptableObject.CreateInstance<PrefabLanguageService>();
                loaded.languages = new List<SupportLanguages>();
                UnityEditor.AssetDatabase.CreateAsset(loaded, this.assetPath);
            }
            return loaded;
        }


        #region iLangProvider implementation

        public List<SupportLanguages> LoadLangData()
        {
            return this.asset.languages;
        }

        /// <summary>
        /// Any entry for the same language is dropped and langData is appended at the end. When
        /// nothing matches, langData is just appended.
        /// </summary>
        public void SaveLangData(SupportLanguages langData)
        {
            var oldLang = asset.languages.Find(c => c.language == langData.language);
            asset.languages.Remove(oldLang);
            asset.languages.Add(langData);
        }

        public void SaveLangData(List<SupportLanguages> languageses)
        {
            // This stores the caller's list itself, so the caller and the asset then share one
            // list.
            this.asset.languages = languageses;
        }
        #endregion
    }

    public class LangClientProvider : iLangProvider
    {
        private PrefabLanguageService instance;

        public LangClientProvider(string prefabName)
        {
            // Instantiate works on a copy, so edits never reach the loaded resource. The cast
            // throws if the resource is not a PrefabLanguageService.
            this.instance = (PrefabLanguageService)GameObject.Instantiate(Resources.Load(prefabName));
        }
        #region iLangProvider implementation

        public List<SupportLanguages> LoadLangData()
        {
            return this.instance.languages;
        }

        public void SaveLangData(SupportLanguages langData)
        {
            // Runtime data is read-only, so LanguageService's add and remove methods fail with
            // this provider.
            throw new System.NotSupportedException();
        }

        public void SaveLangData(List<SupportLanguages> languageses)
        {
            throw new System.NotSupportedException();
        }
        #endregion
    }

    public class PrefabLanguageService : ScriptableObject
    {
        public const string prefabName = "PrefabLanguageService";

        public List<SupportLanguages> languages;
    }
}
