/*
 * Loads images embedded in this assembly as textures or sprites for card art.
 */
using System.Reflection;
using InscryptionAPI.Helpers;
using UnityEngine;
using InscryptionAPI.Card;

namespace BrariLia
{
    class Tools
    {
        private static Assembly _assembly;
        public static Assembly CurrentAssembly
        {
            // Looks up the assembly on first access and reuses the cached value after that.
            get { return _assembly ?? (_assembly = Assembly.GetExecutingAssembly()); }
        }
        public static Texture2D LoadTexture(string name)
        {
            // Appends .png only when it is missing, so "portrait_test" and "portrait_test.png"
            // both load portrait_test.png. Point filtering keeps pixel art unblurred.
            return TextureHelper.GetImageAsTexture(name + (name.EndsWith(".png") ? "" : ".png"), CurrentAssembly, FilterMode.Point);
        }

        public static Sprite LoadSprite(string name)
        {
            return TextureHelper.ConvertTexture(TextureHelper.GetImageAsTexture(name + (name.EndsWith(".png") ? "" : ".png"), CurrentAssembly, FilterMode.Point));
        }
    }
}
