// Stands in for Mobile Native Popups' preloader: the system "please wait" overlay, kept as state.
public static class MNP
{
    /// <summary>The shown preloader's text, or null while none is shown.</summary>
    public static string preloader { get; private set; }

    public static void ShowPreloader(string title)
    {
        preloader = title;
    }

    public static void HidePreloader()
    {
        preloader = null;
    }
}
