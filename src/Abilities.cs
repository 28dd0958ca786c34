/*
 * Registers one test card and two special behaviours for it with the Inscryption API. AddCards
 * builds the card and attaches both behaviours by their IDs, which the nested classes register in
 * their static fields the first time those fields are read. SoulsaTransform gives the card a
 * hidden tail-on-hit ability when it lands on the board. When the card is sacrificed,
 * SoulsaTransform turns it into another card and keeps its copyable modifications. DropCat leaves
 * a Cat card in the slot when the card dies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DiskCardGame;
using Pixelplacement;
using UnityEngine;
using InscryptionAPI.Card;
using InscryptionAPI.Helpers;

namespace BrariLia
{
    class Abilities
    {
        
        public static void AddCards()
        {
            // Creates a 1-power, 2-health card "bittyBrariLia_TestCard" that carries both special
            // behaviours below, using the same texture for portrait and emission.
            CardInfo card = CardManager.New(Plugin.CardPrefix, "TestCard", "TestCard", 1, 2, "test card.")
                .AddSpecialAbilities(SoulsaTransform.soulsaTransform, DropCat.dropCat)
                .SetPortraitAndEmission(Tools.LoadTexture("portrait_test"), Tools.LoadTexture("portrait_test"));
            CardManager.Add(Plugin.CardPrefix, card);
        }
        public class SoulsaTransform : SpecialCardBehaviour
        {
            /// <summary>
            /// Reading this field from AddCards runs the registration under the plugin GUID, so the
            /// ID exists before the card lists it.
            /// </summary>
            public static readonly SpecialTriggeredAbility soulsaTransform = SpecialTriggeredAbilityManager.Add(Plugin.PluginGuid, "soulsaTransform", typeof(SoulsaTransform)).Id;
            public override bool RespondsToResolveOnBoard()
            {
                return true;
            }
            public override IEnumerator OnResolveOnBoard()
            {
                // The temporary mod adds TailOnHit to this card instance only, and the
                // hiddenAbilities entry marks the same ability as hidden on the card's status.
                base.PlayableCard.AddTemporaryMod(new CardModificationInfo { abilities = new List<Ability> {  Ability.TailOnHit } });
                base.PlayableCard.Status.hiddenAbilities.Add(Ability.TailOnHit);

                yield break;
            }
            public override bool RespondsToSacrifice()
            {
                return true;
            }
            public override IEnumerator OnSacrifice()
            {
                CardInfo evolution;
                // Picks the next card from the card's name: the two torralia cards swap into
                // each other, and any other name becomes the totem card.
                switch (this.PlayableCard.Info.name)
                {
                    case "torralia_Soulsa":
                        evolution = CardLoader.GetCardByName("torralia_Soluno");
                        break;
                    case "torralia_Soluno":
                        evolution = CardLoader.GetCardByName("torralia_Soulsa");
                        break;
                    default:
                        evolution = CardLoader.GetCardByName("torralia_BittysTotem");
                        break;
                }
                // Only mods not flagged nonCopyable carry over, each one cloned before it is
                // added. They must be added before TransformIntoCard so the new card includes
                // them.
                foreach (var modificationInfo in this.PlayableCard.Info.Mods.FindAll((CardModificationInfo x) => !x.nonCopyable))
                {
                    evolution.Mods.Add((CardModificationInfo)modificationInfo.Clone());
                }
                yield return this.PlayableCard.TransformIntoCard(evolution, null, null);
                yield return new WaitForSeconds(0.5f);
            }
        }
        public class DropCat : SpecialCardBehaviour
        {
            public static readonly SpecialTriggeredAbility dropCat = SpecialTriggeredAbilityManager.Add(Plugin.PluginGuid, "dropCat", typeof(DropCat)).Id;
            public override bool RespondsToDie(bool wasSacrifice, PlayableCard killer)
            {
                return true;
            }
            public override IEnumerator OnDie(bool wasSacrifice, PlayableCard killer)
            {
                // This runs on every death, sacrifices included, because RespondsToDie always
                // returns true. It spawns a Cat into the slot the dying card held.
                yield return Singleton<BoardManager>.Instance.CreateCardInSlot(CardLoader.GetCardByName("Cat"), base.PlayableCard.slot, 0.15f, true);
            }
        }
    }
}
