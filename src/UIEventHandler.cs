/*
 * Abstract base for UI handlers exposing close and about-page events plus bind, unbind,
 * view-update, autofocus and reset hooks.
 */
using UnityEngine;
using System;

public abstract class UIEventHandler : MonoBehaviour
{
    public abstract event Action CloseView;
    public abstract event Action GoToAboutPage;
    public abstract void Bind();
    public abstract void UnBind();
    public abstract void UpdateView(bool tf);
    public abstract void TriggerAutoFocus();
    public abstract void SetToDefault(bool tf);
}
