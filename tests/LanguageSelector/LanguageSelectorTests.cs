/*
 * Checks the language installer helpers against real files. Each test gets its own empty temporary
 * folder, made in the constructor and deleted with its contents in Dispose, so every language.ini
 * is read back fresh. Expected builds the exact text the helper must write, with lines joined by
 * the platform newline and no trailing newline, so any extra line or whitespace fails the
 * comparison. The tests cover writing, replacing, refusing the undefined language, a missing
 * folder, every offered language, and the window handle wrapper when no window matches.
 */
using System;
using System.IO;
using System.Linq;
using LanguageSelector;
using Xunit;

public class LanguageSelectorTests : IDisposable
{
    /// <summary>
    /// A fresh GUID in the folder name keeps repeated or parallel runs from sharing a folder or
    /// seeing an earlier run's ini.
    /// </summary>
    readonly string _dir = Path.Combine(Path.GetTempPath(), "langsel-" + Guid.NewGuid().ToString("N"));

    public LanguageSelectorTests() { Directory.CreateDirectory(_dir); }

    public void Dispose() { Directory.Delete(_dir, true); }

    string Ini { get { return Path.Combine(_dir, "language.ini"); } }

    static string Expected(string language, string code, int country)
    {
        var nl = Environment.NewLine;
        return "[LANGUAGE]" + nl + "LANGUAGE=" + language + nl + "LOCALIZATION=" + code + nl + "COUNTRYID=" + country;
    }

    [Fact]
    public void ChosenLanguageIsWrittenToLanguageIni()
    {
        FileHelper.ChangeLanguageConfig(_dir, LocalizationLanguage.German, 49);

        Assert.Equal(Expected("German", "de", 49), File.ReadAllText(Ini));
    }

    [Fact]
    public void LaterChoiceReplacesTheWholeEarlierFile()
    {
        FileHelper.ChangeLanguageConfig(_dir, LocalizationLanguage.Lithuanian, 370);
        // Called without a country, the expected text carries COUNTRYID 0, and nothing of the
        // Lithuanian entry may remain in the file.
        FileHelper.ChangeLanguageConfig(_dir, LocalizationLanguage.English);

        Assert.Equal(Expected("English", "en", 0), File.ReadAllText(Ini));
    }

    [Fact]
    public void UndefinedLanguageThrowsInstallExceptionAndWritesNothing()
    {
        // Record.Exception catches the throw so the test can check its type by full name, as a
        // string, and its message.
        var ex = Record.Exception(() => FileHelper.ChangeLanguageConfig(_dir, LocalizationLanguage.Undefined));

        Assert.Equal("System.Configuration.Install.InstallException", ex.GetType().FullName);
        Assert.Equal("Incorrect language selected: Undefined", ex.Message);
        Assert.False(File.Exists(Ini));
    }

    [Fact]
    public void MissingFolderIsNotCreated()
    {
        Assert.Throws<DirectoryNotFoundException>(() => FileHelper.ChangeLanguageConfig(Path.Combine(_dir, "missing"), LocalizationLanguage.French));
    }

    [Fact]
    public void EveryOfferedLanguageWritesTheCodeNamedBesideItsMember()
    {
        // The codes noted beside each LocalizationLanguage member, in declared order.
        var codes = new[] { "bg", "hr", "cs", "da", "nl", "en", "et", "fi", "fr", "de", "el", "hu", "it",
            "lv", "lt", "no", "pl", "pt", "ru", "sr", "es", "sv", "tr" };
        var languages = LanguageHelper.GetLanguages();

        Assert.Equal(codes.Length, languages.Count);
        Assert.DoesNotContain(LocalizationLanguage.Undefined, languages);
        for (var i = 0; i < languages.Count; i++)
        {
            // Members are expected in declared order from value 1 up, so index i maps to enum
            // value i + 1; for example index 0 is value 1 and must write the code bg.
            Assert.Equal((LocalizationLanguage)(i + 1), languages[i]);
            FileHelper.ChangeLanguageConfig(_dir, languages[i], 1);
            Assert.Equal(Expected(languages[i].ToString(), codes[i], 1), File.ReadAllText(Ini));
        }
    }

    [Fact]
    public void NoInstallerWindowGivesZeroHandle()
    {
        var wrapper = new WindowHandleWrapper("no installer window " + Guid.NewGuid());

        Assert.Equal(IntPtr.Zero, wrapper.Handle);
    }
}
