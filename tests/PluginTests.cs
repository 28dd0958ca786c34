/*
 * Loads the plug-in once, capturing its console output, and registers three totem cards that carry
 * the transform ability. Each test then places a card on a new slot through the board manager and
 * drives one of its behaviours. The Sacrifice theory steps the sacrifice coroutine by hand, so it
 * can check the transformation and the wait that follows it separately.
 */
using System.Collections;
using System.Reflection;
using BrariLia;
using DiskCardGame;
using InscryptionAPI.Card;
using Pixelplacement;
using UnityEngine;
using Xunit;

public class PluginTests
{
    /// <summary>
    /// Static, so it is filled once, in the static constructor, before any test reads it.
    /// </summary>
    static readonly StringWriter LoadOutput = new();

    static PluginTests()
    {
        // Output is redirected before Awake runs, so the stub logger's Console.WriteLine lands in
        // LoadOutput, where the Load test finds the greeting.
        Console.SetOut(LoadOutput);
        typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
        // Through CardManager.New these become torralia_Soulsa, torralia_Soluno and
        // torralia_BittysTotem. The Sacrifice cases expect them as evolutions of each other and of
        // the test card.
        foreach (var name in new[] { "Soulsa", "Soluno", "BittysTotem" })
        {
            CardManager.Add("torralia", CardManager.New("torralia", name, name, 1, 1, "").AddSpecialAbilities(Abilities.SoulsaTransform.soulsaTransform));
        }
    }

    /// <summary>
    /// Single throws unless the placed card has exactly one behaviour of type T.
    /// </summary>
    static T Place<T>(string name)
    {
        var slot = new CardSlot();
        slot.StartCoroutine(Singleton<BoardManager>.Instance.CreateCardInSlot(CardLoader.GetCardByName(name), slot, 0.1f, true));
        return slot.Card.Behaviours.OfType<T>().Single();
    }

    [Fact]
    public void Load()
    {
        Assert.NotNull(Plugin.Log);
        Assert.StartsWith("Plugin BrariLia is loaded!", LoadOutput.ToString());
    }

    [Fact]
    public void Card()
    {
        var card = CardLoader.GetCardByName("bittyBrariLia_TestCard");
        // Comparing one six-field tuple reports every mismatched field in a single failure.
        Assert.Equal(("TestCard", 1, 2, "test card.", "portrait_test.png", FilterMode.Point), (card.displayedName, card.baseAttack, card.baseHealth, card.description, card.portraitTex.name, card.emissionTex.filterMode));
        Assert.Equal(new[] { Abilities.SoulsaTransform.soulsaTransform, Abilities.DropCat.dropCat }, card.specialAbilities);
    }

    [Fact]
    public void ArtWithAndWithoutPng()
    {
        // Loads the same image with and without the ".png" suffix, through the two helpers, and
        // expects the same bytes.
        Assert.Equal(Tools.LoadTexture("portrait_test.png").bytes, Tools.LoadSprite("portrait_test").texture.bytes);
    }

    [Fact]
    public void Resolve()
    {
        var behaviour = Place<Abilities.SoulsaTransform>("bittyBrariLia_TestCard");
        Assert.True(behaviour.RespondsToResolveOnBoard());
        behaviour.StartCoroutine(behaviour.OnResolveOnBoard());
        Assert.Equal(Ability.TailOnHit, behaviour.PlayableCard.TemporaryMods.Single().abilities.Single());
        Assert.Equal(Ability.TailOnHit, behaviour.PlayableCard.Status.hiddenAbilities.Single());
    }

    [Theory]
    [InlineData("torralia_Soulsa", "torralia_Soluno")]
    [InlineData("torralia_Soluno", "torralia_Soulsa")]
    [InlineData("bittyBrariLia_TestCard", "torralia_BittysTotem")]
    public void Sacrifice(string name, string evolution)
    {
        var behaviour = Place<Abilities.SoulsaTransform>(name);
        var card = behaviour.PlayableCard;
        var copyable = new CardModificationInfo();
        card.Info.Mods.AddRange(new[] { copyable, new CardModificationInfo { nonCopyable = true } });
        Assert.True(behaviour.RespondsToSacrifice());
        // The first MoveNext yields an inner IEnumerator, the transformation, which StartCoroutine
        // runs to its end. The second yields the wait.
        IEnumerator sacrifice = behaviour.OnSacrifice();
        sacrifice.MoveNext();
        card.StartCoroutine((IEnumerator)sacrifice.Current);
        Assert.Equal(evolution, card.Info.name);
        // The copyable mod must come through as a copy and the non-copyable one must be dropped,
        // leaving exactly one mod.
        Assert.NotSame(copyable, card.Info.Mods.Single());
        Assert.False(card.Info.Mods.Single().nonCopyable);
        sacrifice.MoveNext();
        // WaitForSeconds is a record, so equality compares the 0.5 seconds by value.
        Assert.Equal(new WaitForSeconds(0.5f), sacrifice.Current);
    }

    [Fact]
    public void Death()
    {
        var behaviour = Place<Abilities.DropCat>("bittyBrariLia_TestCard");
        Assert.True(behaviour.RespondsToDie(false, null));
        behaviour.StartCoroutine(behaviour.OnDie(false, null));
        // Dying must replace the card in its own slot with "Cat".
        Assert.Equal("Cat", behaviour.PlayableCard.slot.Card.Info.name);
    }
}
