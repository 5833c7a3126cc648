namespace KMLViews
{
    /// <summary>
    /// Names the assembly that holds the view texts, embedded as KMLViews.Resources.sprachen
    /// (Resources/sprachen.resx); the views read them through a ResourceManager.
    /// </summary>
    internal class sprachen
    {
    }
}
