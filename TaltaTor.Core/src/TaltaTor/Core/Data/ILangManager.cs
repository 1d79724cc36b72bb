/*
 * Provides text translations for the named language, optionally formatted with arguments.
 */
namespace TaltaTor.Core.Data
{
    public interface ILangManager
    {
        string LanguageName { get; }

        string GetTranslation(string stdText);
        string GetTranslation(string stdText, params object[] args);

    }
}
