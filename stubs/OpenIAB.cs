// Stand-in for the store's billing plug-in, OpenIAB (not rebuilt): unpaid unless a test's own call sets paid.
public static class OpenIAB
{
    public static bool paid;
    public static System.Collections.Generic.List<string> asked = new();
    public static bool Purchase(string sku) { asked.Add(sku); return paid; }
}
