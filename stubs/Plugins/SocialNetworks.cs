// Stand-in for the sharing plug-in. Sharing is a service of the phone and is not rebuilt: the call
// prints one line of what it would share.
using UnityEngine;

public static class SocialNetworks
{
    public static void ShareURL(string text, string url) => MonoBehaviour.print($"share: {text} {url}");
}
