// Plays the loader's and the game's part: loads the plug-in, places its card and fires its triggers.
using System.Reflection;
using BrariLia;
using DiskCardGame;
using InscryptionAPI.Card;
using Pixelplacement;

// Awake is a non-public instance method, so it is found by reflection and invoked on a fresh
// Plugin, as the loader would do.
typeof(Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new Plugin(), null);
// Registers torralia_BittysTotem, the card the test card turns into when sacrificed. Without it,
// that evolution has no card to become.
CardManager.Add("torralia", CardManager.New("torralia", "BittysTotem", "Totem", 0, 1, ""));
var slot = new CardSlot();
// StartCoroutine runs the placement to its end before returning, so slot.Card is already set on
// the next line.
slot.StartCoroutine(Singleton<BoardManager>.Instance.CreateCardInSlot(CardLoader.GetCardByName("bittyBrariLia_TestCard"), slot, 0.1f, true));
var card = slot.Card;
var behaviours = card.Behaviours;
Console.WriteLine($"Placed: {card.Info.name} {card.Info.baseAttack}/{card.Info.baseHealth}, portrait {card.Info.portraitTex.name}");
// Fires each trigger only on behaviours that report they respond to it.
behaviours.Where(behaviour => behaviour.RespondsToResolveOnBoard()).ToList().ForEach(behaviour => card.StartCoroutine(behaviour.OnResolveOnBoard()));
Console.WriteLine($"Resolved: temporary {card.TemporaryMods[0].abilities[0]}, hidden {card.Status.hiddenAbilities[0]}");
behaviours.Where(behaviour => behaviour.RespondsToDie(false, null)).ToList().ForEach(behaviour => card.StartCoroutine(behaviour.OnDie(false, null)));
Console.WriteLine($"Died: slot holds {slot.Card.Info.name}");
// Adds one copyable and one non-copyable mod, so the sacrifice printout shows which mods survive
// the transform.
card.Info.Mods.AddRange(new[] { new CardModificationInfo(), new CardModificationInfo { nonCopyable = true } });
behaviours.Where(behaviour => behaviour.RespondsToSacrifice()).ToList().ForEach(behaviour => card.StartCoroutine(behaviour.OnSacrifice()));
Console.WriteLine($"Sacrificed: became {card.Info.name}, mods {string.Join(", ", card.Info.Mods.Select(mod => mod.nonCopyable ? "nonCopyable" : "copyable"))}");
