/*
 * Feeds a label the text for tagName. It fetches the shared language behaviour in Start, sends the
 * current text, resends it on each language change and unregisters when destroyed.
 */
using UnityEngine;
using ACCESS.Attributes;
using ACCESS.MultiLanguage;

[Group("Text/Label")]
public class StaticLabelHandler : AccessEventHandler, iLangTextObserver
{
    private iLangBehaviour langBehaviour;
    public MultiLangTagName tagName;

    public void Start()
    {
        langBehaviour = GameSetting.LanguageBehaviour;
        langBehaviour.AddObserable(this);
        OnEvent(langBehaviour.GetTextForTag(tagName));
    }

    public void OnChangeLanguage()
    {
        OnEvent(langBehaviour.GetTextForTag(tagName));
    }

    internal override void AOnDestroy()
    {
        langBehaviour.RemObserable(this);
    }
}
