/*
 * Checks the multi-language texts in three ways. Shipped texts come through the game setting's
 * shared language behaviour, and a language asset is edited and saved through LanguageService. A
 * label follows language changes until it is destroyed. The shared behaviour is put back to
 * Russian after the tests that change it, so each test starts from the same language.
 */
using System;
using System.IO;
using ACCESS.MultiLanguage;
using UnityEditor;
using UnityEngine;
using Xunit;

public class LanguageTests : Scene
{
    [Fact]
    public void ShippedTextsComeInTheChosenLanguageAndObserversAreTold()
    {
        var lang = GameSetting.LanguageBehaviour;
        lang.ChangeLanguage(SystemLanguage.Russian);
        var observer = new Observer();
        lang.AddObserable(observer);
        try
        {
            // Each language gives its own text for a tag. German has no entry here, so the tag
            // reads as empty, with no fallback to another language.
            Assert.Equal("Далее", lang.GetTextForTag(MultiLangTagName.EN_NEXT));
            lang.ChangeLanguage(SystemLanguage.English);
            // The observer counts the one change made while it was registered.
            Assert.Equal(1, observer.told);
            Assert.Equal("Next", lang.GetTextForTag(MultiLangTagName.EN_NEXT));
            // The NONE tag reads as its own name.
            Assert.Equal("NONE", lang.GetTextForTag(MultiLangTagName.NONE));
            lang.ChangeLanguage(SystemLanguage.German);
            Assert.Equal(string.Empty, lang.GetTextForTag(MultiLangTagName.EN_NEXT));
        }
        finally
        {
            lang.RemObserable(observer);
            // Restoring Russian in finally keeps later tests on the same language even when an
            // assert fails.
            lang.ChangeLanguage(SystemLanguage.Russian);
        }
        var client = new LangClientProvider(PrefabLanguageService.prefabName);
        // The client provider for the shipped prefab can load but throws on save, both for the
        // whole list and for a single entry.
        Assert.Throws<NotSupportedException>(() => client.SaveLangData(client.LoadLangData()));
        Assert.Throws<NotSupportedException>(() => client.SaveLangData(client.LoadLangData()[0]));
    }

    class Observer : iLangTextObserver
    {
        public int told;
        public void OnChangeLanguage() { told++; }
    }

    [Fact]
    public void LanguageServiceEditsTheEditorAssetAndItIsReadBack()
    {
        // A fresh temp folder as dataPath keeps this test's asset apart from other runs, and the
        // folder is deleted at the end.
        string assets = Path.Combine(Path.GetTempPath(), "lang-" + Guid.NewGuid().ToString("N"));
        Application.dataPath = assets;
        try
        {
            var service = new LanguageService(new LangAssetProvider("Lang"));
            service.AddSupportLanguage(SystemLanguage.English);
            service.AddSupportLanguage(SystemLanguage.French);
            service.AddNewTag(MultiLangTagName.EN_NEXT);
            service.AddNewTag(MultiLangTagName.EN_HELP);
            service.SetTagText(SystemLanguage.English, MultiLangTagName.EN_NEXT, "Next");
            // Apply comes between the text edit and the removals, yet the reloaded asset reflects
            // both after SaveAssets.
            service.Apply();
            service.RemoveTag(MultiLangTagName.EN_HELP);
            service.RemoveSupportLanguage(SystemLanguage.French);
            AssetDatabase.SaveAssets();

            var again = new LanguageService(new LangAssetProvider("Lang"));
            Assert.Equal(new[] { SystemLanguage.English }, again.SupportLanguages());
            Assert.Equal("Next", again.GetTagText(SystemLanguage.English, MultiLangTagName.EN_NEXT));
            // EN_HELP was removed, so asking for it gives back the tag name instead of a text.
            Assert.Equal("EN_HELP", again.GetTagText(SystemLanguage.English, MultiLangTagName.EN_HELP));
            string file = File.ReadAllText(Path.Combine(assets, "Resources", "Lang.asset"));
            Assert.Contains("\"Next\"", file);
            // The saved asset is text that holds the quoted value and no trace of the removed
            // French.
            Assert.DoesNotContain("French", file);
        }
        finally
        {
            Application.dataPath = null;
            Directory.Delete(assets, true);
        }
    }

    [Fact]
    public void LabelShowsItsTagTextAndFollowsTheLanguageUntilDestroyed()
    {
        var go = Inactive("label");
        var label = go.AddComponent<AccessTextScript>();
        var handler = go.AddComponent<StaticLabelHandler>();
        handler.tagName = MultiLangTagName.EN_HELP;
        var set = go.AddComponent<SetTextAction>();
        set.textLabel = label;
        handler.actions.Add(set);
        go.SetActive(true);
        Frame();
        // Russian is the language in force when the label is first shown.
        Assert.Equal("Помощь", go.GetComponent<TextMesh>().text);

        var lang = GameSetting.LanguageBehaviour;
        try
        {
            lang.ChangeLanguage(SystemLanguage.English);
            Assert.Equal("Help", label.text);
            UnityEngine.Object.Destroy(go);
            lang.ChangeLanguage(SystemLanguage.Russian);
            // After the destroy, a language change leaves the text as it was, so the label no
            // longer follows.
            Assert.Equal("Help", label.text);
        }
        finally
        {
            lang.ChangeLanguage(SystemLanguage.Russian);
        }
    }
}
