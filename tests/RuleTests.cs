/*
 * xUnit tests that each start the example game at a scene through Play, drive it with text
 * commands such as clicks and waits, and check a rule either on the returned screen lines or on
 * game objects read directly. Play disables parallel runs, so the tests run one after another,
 * each starting its own scene. Most fights begin with Play.Fight, which picks a slot, presses
 * Fight and waits 2.5 seconds.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules, branches and refusals the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void DamageIsCutByResistanceAndHealthStopsAtZero()
    {
        var play = new Play("GameOperationScene").Fight(1);
        var player = play.Player;
        var animal = play.Animals.selectedAnimal;
        // The expected cut divides the damage by total armor plus one: with armor 3 over all
        // organs, 12 damage removes 12/4 = 3 health, compared to three decimal places.
        int resistance = Enum.GetValues<OrganType>().Sum(t => animal.GetOrgan(t).Armor);
        player.Damage(12);
        Assert.Equal(player.MaxHealth - 12f / (resistance + 1), player.Health, 3);
        play.Do("wait 0.6");
        player.Damage(1e6f);
        Assert.Equal(0, player.Health);
        // The private enemyCount is read by reflection: after the player's death it must still be
        // 2, so a player death does not count as an enemy death.
        Assert.Equal(2, typeof(GameCycle).GetField("enemyCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GameCycle.Instance));
        play.Do("wait 0.1");
        // Unity's overloaded == reports a destroyed component as null, so the player has been
        // removed within 0.1 seconds.
        Assert.True(player == null);
        play.Do("wait 3");
    }

    [Fact]
    public void OnlyEnemyDeathsEndTheWave()
    {
        var play = new Play("GameOperationScene").Fight(1);
        play.Do("wait 0.6");
        // The wave holds two Cock(Clone) enemies, and the Upgrade button appears only after the
        // second one dies.
        var cocks = play.Characters("Cock(Clone)");
        play.Kill(cocks[0]);
        Assert.DoesNotContain(play.Screen, l => l.StartsWith("button Upgrade"));
        play.Kill(cocks[1]);
        Assert.Contains(play.Screen, l => l.StartsWith("button Upgrade"));
    }

    [Fact]
    public void LosingReplacesTheWholeRoster()
    {
        var play = new Play("GameOperationScene").Fight(1);
        var animals = play.Animals;
        var before = animals.GetAnimals.ToArray();
        play.Player.Damage(1e6f);
        // A loss returns to GameOperationScene within 3 seconds, clears the selection to -1 and
        // replaces the roster with animals none of which are old.
        Assert.Contains("scene GameOperationScene", play.Do("wait 3"));
        Assert.Equal(-1, animals.SelectedId);
        Assert.Empty(animals.GetAnimals.Intersect(before));
        Assert.DoesNotContain(animals.GetAnimals, a => a.IsOld);
    }

    [Fact]
    public void OrgansMoveOnlyByTheRules()
    {
        var play = new Play("GameOperationScene");
        play.Do("click Slot0", "click Slot0", "wait 2.5");
        var controller = play.Find("OperationController").GetComponent<OperationController>();
        var first = play.Animals.selectedAnimal;
        var heart = first.GetOrgan(OrganType.Heart);
        // While no organ is held, the backpack lists no BackPackSlot buttons.
        Assert.DoesNotContain(play.Do("click BackPack"), l => l.StartsWith("button BackPackSlot"));
        // The eye is stored in the backpack and the heart is taken. A click on the empty Eye
        // socket while holding the heart is refused, so the eye stays gone and the heart stays
        // held.
        play.Do("click Eye", "click BackPack", "click Heart", "click Eye");
        Assert.Null(first.GetOrgan(OrganType.Eye));
        Assert.Same(heart, controller.CurrentOrgan);
        play.Do("click Heart");
        Assert.Same(heart, first.GetOrgan(OrganType.Heart));
        Assert.False(controller.IsHasOrgan);

        // The heart goes into the backpack before switching to the second animal, so it can be
        // offered there from a backpack slot.
        play.Do("click Heart", "click BackPack", "click Back", "wait 2.5", "click Slot1", "click Slot1", "wait 2.5");
        var second = play.Animals.selectedAnimal;
        var ownHeart = second.GetOrgan(OrganType.Heart);
        // The second animal's heart socket is occupied, so placing the stored heart is refused and
        // it stays in hand.
        play.Do("click HeartPage", "click BackPackSlot(Clone)", "click Heart");
        Assert.Same(ownHeart, second.GetOrgan(OrganType.Heart));
        Assert.Same(heart, controller.CurrentOrgan);
    }

    [Fact]
    public void AnOldAnimalCannotFight()
    {
        var play = new Play("GameOperationScene");
        play.Animals.GetAnimals[0].IsOld = true;
        // An old animal keeps the game in GameOperationScene even after Fight and a 2.5 second
        // wait.
        Assert.Contains("scene GameOperationScene", play.Do("click Slot0", "click Fight", "wait 2.5"));
    }

    [Fact]
    public void RightClickBranches()
    {
        var play = new Play("GameOperationScene").Fight(1);
        var player = play.Player;
        play.Do("mouse 3 3", "right", "wait 1");
        Assert.Equal(Vector3.zero, player.transform.position);
        play.Do("mouse 0 0", "left", "right");
        Assert.False(player.IsHasStrategy);
        play.Do("wait 1", "click Skill(Clone)#2", "mouse 3 3", "right", "wait 1");
        Assert.Equal(Vector3.zero, player.transform.position);
        var cock = play.Character("Cock(Clone)");
        play.Do(play.At(cock), "right");
        Assert.True(play.Until(() => player.Animator.Triggers.Contains("Cast"), 10));
        Assert.DoesNotContain("Attack", player.Animator.Triggers);
    }

    [Fact]
    public void CockWandersWaitsAndFlees()
    {
        var play = new Play("GameOperationScene").Fight(1);
        play.Do("wait 0.6");
        var cock = play.Character("Cock(Clone)");
        var spawn = cock.transform.position;
        // The cock first wanders more than one unit, then drops its strategy and stays put. With
        // the player warped 3 units away, it flees to beyond 3.5.
        Assert.True(play.Until(() => Vector3.Distance(cock.transform.position, spawn) > 1, 5));
        Assert.True(play.Until(() => !cock.IsHasStrategy, 10));
        play.Do("wait 0.5");
        var resting = cock.transform.position;
        play.Do("wait 1");
        Assert.Equal(resting, cock.transform.position);
        play.Player.Agent.Warp(resting + new Vector3(3, 0, 0));
        play.Do("wait 0.5");
        Assert.True(Vector3.Distance(cock.transform.position, play.Player.transform.position) > 3.5f);
    }

    [Fact]
    public void PanelIgnoresCallsWhileItMoves()
    {
        var play = new Play("MainMenu");
        // The second click comes 0.3 seconds after the first, while the panel is still moving, and
        // is ignored. The panel therefore ends open, showing the Music slider.
        Assert.Contains(play.Do("wait 1", "click SettingsButton", "wait 0.3", "click SettingsButton", "wait 2"), l => l.StartsWith("slider Music"));
    }

    [Fact]
    public void SceneLoaderDropsALoadWhileOneRuns()
    {
        var play = new Play("GameOperationScene");
        // Fight is clicked while the menu load still runs, so it is dropped and the game ends in
        // MainMenu.
        Assert.Contains("scene MainMenu", play.Do("click Slot0", "click Menu", "click Fight", "wait 2.5"));
    }

    [Fact]
    public void AnUpgradeLeavesTheOrganAsset()
    {
        var asset = ScriptableObject.CreateInstance<OrganSO>();
        asset.health = 3;
        asset.abilities = new Abillity[0];
        var animal = new Animal(ScriptableObject.CreateInstance<AnimalView>());
        // Both upgrades change the animal's organ only. The asset keeps health 3 and no abilities,
        // while the Eye organ gains exactly one ability.
        animal.LoadOrgan(asset.GetOrgan());
        ScriptableObject.CreateInstance<StatsUpgrade>().UseUpgrade(animal);
        var upgrade = ScriptableObject.CreateInstance<AbillityUpgrade>();
        upgrade.abillity = ScriptableObject.CreateInstance<PassiveAbillity>();
        upgrade.UseUpgrade(animal);
        Assert.Equal(3, asset.health);
        Assert.Empty(asset.abilities);
        Assert.Single(animal.GetOrgan(OrganType.Eye).Abillities);
    }
}
