// Stands in for the card game (DiskCardGame): a plain stand-in that lets the plug-in run.
using System.Collections;
using Pixelplacement;
using UnityEngine;

namespace DiskCardGame;
public enum Ability { TailOnHit }
public enum SpecialTriggeredAbility { None }
public class CardInfo : UnityEngine.Object
{
    public string displayedName, description;
    public int baseAttack, baseHealth;
    public Texture2D portraitTex, emissionTex;
    public List<SpecialTriggeredAbility> specialAbilities = new();
    public List<CardModificationInfo> Mods = new();
    public CardInfo Clone() { var copy = (CardInfo)MemberwiseClone(); copy.Mods = Mods.ToList(); return copy; }
}
public class CardModificationInfo
{
    public List<Ability> abilities = new();
    public bool nonCopyable;
    public object Clone() => MemberwiseClone();
}
public class Card : MonoBehaviour
{
    public CardInfo Info;
}
public class CardStatus
{
    public List<Ability> hiddenAbilities = new();
}
public class PlayableCard : Card
{
    public CardSlot slot;
    public CardStatus Status = new();
    public List<CardModificationInfo> TemporaryMods = new();
    public List<SpecialCardBehaviour> Behaviours;
    public void AddTemporaryMod(CardModificationInfo mod) => TemporaryMods.Add(mod);
    // The card takes the info, and a behaviour pointing back at it per special ability.
    public void SetInfo(CardInfo info)
    {
        Info = info;
        Behaviours = info.specialAbilities.Select(ability => (SpecialCardBehaviour)Activator.CreateInstance(SpecialCardBehaviour.BehaviourTypes[ability])).ToList();
        Behaviours.ForEach(behaviour => behaviour.PlayableCard = this);
    }
    /// <summary>
    /// This stub ignores both callbacks and only re-runs SetInfo, which rebuilds the behaviours.
    /// The game's TransformIntoCard invokes the callbacks around the swap.
    /// </summary>
    public IEnumerator TransformIntoCard(CardInfo evolution, Action preTransformCallback, Action onTransformedCallback) { SetInfo(evolution); yield break; }
}
public class CardSlot : MonoBehaviour
{
    public PlayableCard Card;
}
public static class CardLoader
{
    public static List<CardInfo> allData = new() { new CardInfo { name = "Cat", baseHealth = 1 } };
    public static CardInfo GetCardByName(string name) => allData.Find(card => card.name == name).Clone();
}
public class BoardManager : Singleton<BoardManager>
{
    public IEnumerator CreateCardInSlot(CardInfo info, CardSlot slot, float transitionLength, bool resolveTriggers) { slot.Card = new() { slot = slot }; slot.Card.SetInfo(info); yield break; }
}
public class SpecialCardBehaviour : MonoBehaviour
{
    public static Dictionary<SpecialTriggeredAbility, Type> BehaviourTypes = new();
    public PlayableCard PlayableCard;
    public virtual bool RespondsToResolveOnBoard() => false;
    public virtual IEnumerator OnResolveOnBoard() { yield break; }
    public virtual bool RespondsToSacrifice() => false;
    public virtual IEnumerator OnSacrifice() { yield break; }
    public virtual bool RespondsToDie(bool wasSacrifice, PlayableCard killer) => false;
    public virtual IEnumerator OnDie(bool wasSacrifice, PlayableCard killer) { yield break; }
}
