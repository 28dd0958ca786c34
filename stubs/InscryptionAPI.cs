// Stands in for the card-and-ability API plug-in: a small working replacement written from its callers.
using System.Reflection;
using DiskCardGame;
using UnityEngine;

namespace InscryptionAPI.Card
{
    public static class CardManager
    {
        public static CardInfo New(string modPrefix, string name, string displayName, int attack, int health, string description) =>
            new() { name = modPrefix + "_" + name, displayedName = displayName, baseAttack = attack, baseHealth = health, description = description };
        public static void Add(string modPrefix, CardInfo card) => CardLoader.allData.Add(card);
        public static CardInfo AddSpecialAbilities(this CardInfo card, params SpecialTriggeredAbility[] abilities) { card.specialAbilities.AddRange(abilities); return card; }
        public static CardInfo SetPortraitAndEmission(this CardInfo card, Texture2D portrait, Texture2D emission) { (card.portraitTex, card.emissionTex) = (portrait, emission); return card; }
    }
    public static class SpecialTriggeredAbilityManager
    {
        // Hands out the next free Id, recording the behaviour type that the game attaches for it.
        public static (SpecialTriggeredAbility Id, Type Behaviour) Add(string guid, string name, Type behaviour)
        {
            var id = (SpecialTriggeredAbility)SpecialCardBehaviour.BehaviourTypes.Count + 1;
            return (id, SpecialCardBehaviour.BehaviourTypes[id] = behaviour);
        }
    }
}
namespace InscryptionAPI.Helpers
{
    public static class TextureHelper
    {
        public static Texture2D GetImageAsTexture(string name, Assembly assembly, FilterMode filterMode)
        {
            var bytes = new MemoryStream();
            assembly.GetManifestResourceStream(assembly.GetManifestResourceNames().First(resource => resource.EndsWith(name))).CopyTo(bytes);
            // The raw resource bytes are kept as they are, not decoded as the API's helper does
            // with Texture2D.LoadImage.
            return new() { name = name, bytes = bytes.ToArray(), filterMode = filterMode };
        }
        public static Sprite ConvertTexture(Texture2D texture) => new() { texture = texture };
    }
}
