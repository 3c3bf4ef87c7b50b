/*
 * Holds the current UI language, first taken from the lang query value, and notifies subscribers
 * when it is assigned.
 */
using CvWasm.Extensions;
using Microsoft.AspNetCore.Components;

namespace CvWasm.Services;

public enum Language
{
    English,
    Russian
};

public class LanguageService
{
    private readonly NavigationManager _navigationManager;
    private Language _language;

    public event Action<Language> LanguageChanged;

    public Language CurrentLanguage
    {
        get => _language;
        // Raises LanguageChanged on every assignment, even when the value is the same.
        set
        {
            _language = value;
            this.LanguageChanged?.Invoke(_language);
        }
    }


    public LanguageService(NavigationManager navigationManager)
    {
        _navigationManager = navigationManager;

        var lang = _navigationManager.ExtractQueryStringByKey<string>("lang");

        // Only the exact value ru selects Russian; anything else falls back to English, and no
        // event fires here.
        if (lang is not null && lang == "ru")
        {
            _language = Language.Russian;
        }
        else
        {
            _language = Language.English;
        }
    }
}
