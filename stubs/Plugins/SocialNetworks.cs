// A plain stand-in for the share plugin, not the plugin: it prints the text and the address that
// the device's share sheet would get.
public static class SocialNetworks
{
    public static void ShareURL(string text, string url) { System.Console.WriteLine("share: " + text + " " + url); }
}
