/*
 * Builds one shared language behaviour on first access. It is a LanguageService reading a
 * Resources copy of the language asset, wrapped in a ClientMultiLanguage that starts in Russian.
 */
using UnityEngine;
using ACCESS.MultiLanguage;

public static class GameSetting
{
    private static iLangBehaviour langBehaviour;

    public static iLangBehaviour LanguageBehaviour
    {
        get
        {
            if (langBehaviour == null)
            {
                string prefabName = PrefabLanguageService.prefabName;
                iMultilangService langService = new LanguageService(new LangClientProvider(prefabName));
                langBehaviour = new ClientMultiLanguage(langService, SystemLanguage.Russian);
            }
            return langBehaviour;
        }
    }
}
