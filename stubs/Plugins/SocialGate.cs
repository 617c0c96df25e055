// Stand-in for the Android share plugin (SocialGate.AndroidSocialGate): no other app is started;
// each share is kept.
using System.Collections.Generic;
using UnityEngine;

namespace SocialGate
{
    public static class AndroidSocialGate
    {
        /// <summary>Every share, as "caption | app | image".</summary>
        public static readonly List<string> shared = new List<string>();

        public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
        {
            shared.Add(caption + " | " + packageNamePattern + " | " + texture.name);
        }
    }
}
