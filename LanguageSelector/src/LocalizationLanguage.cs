namespace LanguageSelector
{
    /// <summary>
    /// Undefined is 0, so a default value never maps to a real language. Any new member also needs
    /// a case in FileHelper.ChangeLanguageConfig, or choosing it throws.
    /// </summary>
    public enum LocalizationLanguage
    {
        Undefined = 0,
        Bulgarian, // bg
        Croatian, // hr
        Czech, // cs
        Danish, // da
        Dutch, // nl
        English, // en
        Estonian, // et
        Finnish, // fi
        French, // fr
        German, // de
        Greek, // el
        Hungarian, // hu
        Italian, // it
        Latvian, // lv
        Lithuanian, // lt
        Norwegian, // no
        Polish, // pl
        Portuguese, // pt
        Russian, // ru
        Serbian, // sr
        Spanish, // es
        Swedish, // sv
        Turkish // tr
    }
}
