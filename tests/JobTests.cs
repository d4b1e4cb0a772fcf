/*
 * Drives the game through a Play object: each test starts it at a named scene, passes text
 * commands such as wait, click, enter, exit, mouse, left, right, scroll and drag to Do, and checks
 * the text lines Do returns, which name shown buttons, texts, images, sounds, effects, cameras and
 * the current scene. Fight tests start with Fight, and use Until, Kill, Character, Characters and
 * At to wait on a condition, find enemies and aim at them. Several tests also read live objects
 * such as Animals, Player, Fader.Instance and Engine.Roots to compare the lines with game data.
 * Times in wait commands add up, so each check fixes a window in which something must or must not
 * have happened.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job the game sets out to do, played from the example's commands.
/// </summary>
public class JobTests
{
    [Fact]
    public void Splash()
    {
        var play = new Play("SplashScreen");
        // No Fader line may show up to 4.9 seconds, and a tinted one must show by 5.5, so the
        // splash fade has to begin inside that 0.6 second window; MainMenu must then be the scene
        // 2 seconds later.
        Assert.DoesNotContain(play.Do("wait 4.9"), l => l.StartsWith("image Fader"));
        Assert.Contains(play.Do("wait 0.6"), l => l.StartsWith("image Fader(Clone): tinted"));
        Assert.Contains("scene MainMenu", play.Do("wait 2"));
        bool faded = false, cleared = false;
        // FadeOut is started right after FadeIn; both callbacks must have run and inFade must be
        // false within 1.1 seconds, so the two calls cannot block or drop each other.
        Fader.Instance.FadeIn(() => faded = true);
        Fader.Instance.FadeOut(() => cleared = true);
        play.Do("wait 1.1");
        Assert.True(faded && cleared && !Fader.Instance.inFade);
    }

    [Fact]
    public void MainMenu()
    {
        var play = new Play("MainMenu");
        // At 0.3 seconds Play must show as locked with an x value starting 0., and by 1.3 seconds
        // as a plain "button Play" line, so the menu finishes appearing and unlocks it within that
        // second.
        Assert.Contains(play.Do("wait 0.3"), l => l.StartsWith("button Play locked x0."));
        Assert.Contains("button Play", play.Do("wait 1"));
        // One click on the unlocked Play button must reach GameOperationScene within 0.3 seconds,
        // and its Menu button must lead back within 2.5.
        Assert.Contains("scene GameOperationScene", play.Do("click Play", "wait 0.3"));
        Assert.Contains("scene MainMenu", play.Do("click Menu", "wait 2.5"));
    }

    [Fact]
    public void Settings()
    {
        // The saved prefs file is removed first so the Music slider starts from 0.5, the value
        // this test expects.
        File.Delete("PlayerPrefs.txt");
        var play = new Play("MainMenu");
        // The slider shows no Music line before the settings panel opens.
        Assert.DoesNotContain("slider Music: 0.5", play.Do("wait 1"));
        Assert.Contains("slider Music: 0.5", play.Do("click SettingsButton", "wait 1.5"));
        // After moving Music to 0.8 and closing the panel, no slider line of any kind may remain
        // on screen.
        Assert.DoesNotContain(play.Do("slider Music 0.8", "click Close", "wait 1.5"), l => l.StartsWith("slider"));
        // A fresh Play of MainMenu must show 0.8, so the setting has to outlive the first run.
        Assert.Contains("slider Music: 0.8", new Play("MainMenu").Do("wait 1", "click SettingsButton", "wait 1.5"));
    }

    [Fact]
    public void ButtonFeel()
    {
        var play = new Play("MainMenu");
        // A click at 0.3 seconds, while Play is still locked, must be ignored: the scene is still
        // MainMenu 0.3 seconds later.
        Assert.Contains("scene MainMenu", play.Do("wait 0.3", "click Play", "wait 0.3"));
        play.Do("wait 1.2");
        // Hovering the unlocked button must grow it to x1.1 within 0.3 seconds, and leaving must
        // bring back the plain line.
        Assert.Contains("button Play x1.1", play.Do("enter Play", "wait 0.3"));
        Assert.Contains("button Play", play.Do("exit Play", "wait 0.3"));
        // The click changes the scene with a delay: still MainMenu right after the click,
        // GameOperationScene 0.3 seconds on.
        Assert.Contains("scene MainMenu", play.Do("click Play"));
        Assert.Contains("scene GameOperationScene", play.Do("wait 0.3"));
    }

    [Fact]
    public void AnimalSelection()
    {
        var play = new Play("GameOperationScene");
        // The animal at index 1 is the one shown in Slot1, as the lines below check.
        var animal = play.Animals.GetAnimals[1];
        var screen = play.Do("enter Slot0", "wait 0.1");
        Assert.Contains($"button Slot1: {animal.View.name}", screen);
        // The health text is the sum of every organ's Health; for organs of 10, 20 and 30 it would
        // read 60.
        Assert.Contains($"text Slot1Health: {Enum.GetValues<OrganType>().Sum(t => animal.GetOrgan(t).Health)}", screen);
        // Hovering Slot0 must tilt it, leaving a nonzero z in its local rotation.
        Assert.NotEqual(0, play.Find("Slot0").transform.localRotation.z);
        // Clicking Slot1 selects its animal and raises its button to y50 within 0.6 seconds; a
        // second click opens that animal's picture.
        Assert.Contains($"button Slot1: {animal.View.name} y50", play.Do("exit Slot0", "click Slot1", "wait 0.6"));
        Assert.Same(animal, play.Animals.selectedAnimal);
        Assert.Contains($"image AnimalSprite: {animal.View.name}", play.Do("click Slot1", "wait 2.5"));
    }

    [Fact]
    public void Operation()
    {
        var play = new Play("GameOperationScene");
        // Two clicks on Slot0 select and open the first animal, as AnimalSelection checks for
        // Slot1.
        play.Do("click Slot0", "click Slot0", "wait 2.5");
        var brain = play.Animals.selectedAnimal.GetOrgan(OrganType.Brain);
        int health = play.Animals.selectedAnimal.GetHealth();
        // Taking the Brain out empties its button, puts its sprite on the cursor, lowers the shown
        // health by the brain's Health and leaves one ActiveSkill image.
        var screen = play.Do("click Brain");
        Assert.Contains("button Brain: empty", screen);
        Assert.Contains($"image Cursor: {brain.Sprite.name}", screen);
        Assert.Contains($"text Health: {health - brain.Health}", screen);
        Assert.Single(screen, l => l.StartsWith("image ActiveSkill"));
        // The removed brain must be listed in the backpack.
        Assert.Contains($"button BackPackSlot(Clone): {brain.Sprite.name}", play.Do("click BackPack"));
        // Putting the brain back must restore the full health and both ActiveSkill images.
        screen = play.Do("click BackPackSlot(Clone)", "click Brain");
        Assert.Contains($"button Brain: {brain.Sprite.name}", screen);
        Assert.Contains($"text Health: {health}", screen);
        Assert.Equal(2, screen.Count(l => l.StartsWith("image ActiveSkill")));
        // Back must return to the slot list within 2.5 seconds, with no organ buttons left.
        screen = play.Do("click Back", "wait 2.5");
        Assert.Contains(screen, l => l.StartsWith("button Slot0"));
        Assert.DoesNotContain(screen, l => l.StartsWith("button Brain"));
    }

    [Fact]
    public void BackpackPages()
    {
        var play = new Play("GameOperationScene");
        play.Do("click Slot0", "click Slot0", "wait 2.5");
        var heart = play.Animals.selectedAnimal.GetOrgan(OrganType.Heart);
        // Eye and Heart are both taken out, so the unfiltered backpack shows two slots.
        var screen = play.Do("click Eye", "click BackPack", "click Heart", "click BackPack");
        Assert.Equal(2, screen.Count(l => l.StartsWith("button BackPackSlot")));
        // The HeartPage tab filters to the heart alone and is tinted, while EyePage stays
        // untinted.
        screen = play.Do("click HeartPage");
        Assert.Equal($"button BackPackSlot(Clone): {heart.Sprite.name}", Assert.Single(screen, l => l.StartsWith("button BackPackSlot")));
        Assert.Contains("button HeartPage tinted (0.86, 0.2, 0.2, 1)", screen);
        Assert.Contains("button EyePage", screen);
    }

    [Fact]
    public void Tooltip()
    {
        var play = new Play("GameOperationScene");
        play.Do("click Slot0", "click Slot0", "wait 2.5");
        var heart = play.Animals.selectedAnimal.GetOrgan(OrganType.Heart);
        // Hovering an organ shows its name and current Health; leaving removes every Organ text.
        var screen = play.Do("enter Heart");
        Assert.Contains("text OrganName: Сердце", screen);
        Assert.Contains($"text OrganHealth: {heart.Health}", screen);
        Assert.DoesNotContain(play.Do("exit Heart"), l => l.StartsWith("text Organ"));
        // Hovering an active skill shows its image, name and description, which go away on exit.
        screen = play.Do("enter ActiveSkill(Clone)");
        Assert.Contains("image SkillImage: Blink", screen);
        Assert.Contains("text SkillName: Blink", screen);
        Assert.Contains("text SkillDescription: Jumps to a point on the ground.", screen);
        Assert.DoesNotContain(play.Do("exit ActiveSkill(Clone)"), l => l.StartsWith("text Skill"));
        // The organ tooltip must also work for an organ lying in the backpack.
        Assert.Contains("text OrganName: Сердце", play.Do("click Heart", "click BackPack", "enter BackPackSlot(Clone)"));
    }

    [Fact]
    public void StartFight()
    {
        var play = new Play("GameOperationScene");
        // Fight with no animal chosen leaves the scene unchanged; after choosing Slot2 it moves to
        // GameScene within 2.5 seconds.
        Assert.Contains("scene GameOperationScene", play.Do("click Fight", "wait 2.5"));
        Assert.Contains("scene GameScene", play.Do("click Slot2", "click Fight", "wait 2.5"));
    }

    [Fact]
    public void FightStart()
    {
        var play = new Play("GameOperationScene").Fight(1);
        var animal = play.Animals.selectedAnimal;
        var player = play.Player;
        // Max health is healthScaler times the animal's health times its view's healthScale,
        // checked to 3 decimals; for 2, 50 and 1.5 it would be 150. Speed is built the same way.
        Assert.Equal(player.Config.healthScaler * animal.GetHealth() * animal.View.healthScale, player.MaxHealth, 3);
        Assert.Equal(player.Config.speedScaller * animal.GetSpeed() * animal.View.speedScale, player.Agent.speed, 3);
        // The animal's model is the player's first child and carries the Animator.
        Assert.Equal(animal.View.animalPrefab.name + "(Clone)", player.transform.GetChild(0).name);
        Assert.Same(player.transform.GetChild(0).gameObject, player.Animator.gameObject);
    }

    [Fact]
    public void SelectInFight()
    {
        var play = new Play("GameOperationScene").Fight(1);
        // A left click at the origin, where the player stands, selects it: highlight at (0, 0),
        // stats, health rounded up on both sides (37.2 of 80 reads 38/80) and two skill buttons.
        var screen = play.Do("mouse 0 0", "left");
        Assert.Contains("effect HighLight at (0, 0)", screen);
        Assert.Contains($"text HealthStat: {play.Animals.selectedAnimal.GetHealth()}", screen);
        Assert.Contains($"text HealthText: {Mathf.Ceil(play.Player.Health)}/{Mathf.Ceil(play.Player.MaxHealth)}", screen);
        Assert.Equal(2, screen.Count(l => l.StartsWith("button Skill(Clone)")));
        // A left click on empty ground clears the selection: no effect or skill buttons, and an
        // empty HealthStat.
        screen = play.Do("mouse 5 5", "left");
        Assert.DoesNotContain(screen, l => l.StartsWith("effect") || l.StartsWith("button Skill"));
        Assert.Contains("text HealthStat: ", screen);
    }

    [Fact]
    public void Orders()
    {
        var play = new Play("GameOperationScene").Fight(1);
        // With the player selected, a right click at (4, 3) must bring it there within 2 seconds;
        // the check uses Vector3 equality, so the position must match to about 1e-5.
        play.Do("mouse 0 0", "left", "mouse 4 3", "right", "wait 2");
        Assert.Equal(new Vector3(4, 0, 3), play.Player.transform.position);
        play.Do("wait 1");
        var cock = play.Character("Cock(Clone)");
        // A right click on an enemy orders an attack, and the test expects cock == null within 30
        // seconds once it is gone.
        play.Do(play.At(cock), "right");
        Assert.True(play.Until(() => cock == null, 30));
    }

    [Fact]
    public void Abilities()
    {
        var play = new Play("GameOperationScene").Fight(1);
        play.Do("mouse 0 0", "left", "wait 1");
        var cock = play.Character("Cock(Clone)");
        // The second Skill button aimed at the enemy must fire a Shot object and hurt or end the
        // enemy within 10 seconds each.
        play.Do("click Skill(Clone)#2", play.At(cock), "right");
        Assert.True(play.Until(() => Engine.Roots.Any(r => r.name == "Shot(Clone)"), 10));
        Assert.True(play.Until(() => cock == null || cock.Health < cock.MaxHealth, 10));
        // The first skill, aimed at (-5, -5), must place the player at (-5, 0, -5) within a
        // second.
        play.Do("click Skill(Clone)", "mouse -5 -5", "right", "wait 1");
        Assert.Equal(new Vector3(-5, 0, -5), play.Player.transform.position);
    }

    [Fact]
    public void Camera()
    {
        var play = new Play("GameOperationScene").Fight(1);
        // Scrolling by 5 puts the camera at height 15, and scrolling by 50 more stops it at height
        // 2.
        Assert.Contains("camera Main Camera at (0, 15, 0)", play.Do("scroll 5"));
        Assert.Contains("camera Main Camera at (0, 2, 0)", play.Do("scroll 50"));
        // A drag of 300 across moves the camera 10 along z.
        Assert.Contains("camera Main Camera at (0, 2, 10)", play.Do("drag 300 0"));
    }

    [Fact]
    public void Waves()
    {
        var play = new Play("GameOperationScene").Fight(1);
        // No enemy exists at the start; two must appear within 0.6 seconds.
        Assert.Empty(play.Characters("Cock(Clone)"));
        play.Do("wait 0.6");
        var cocks = play.Characters("Cock(Clone)");
        // Each x is rounded to the nearest multiple of 8, so the spawns must lie near -8 and 8; an
        // x of -7.6 gives -0.95, rounds to -1 and becomes -8.
        Assert.Equal(new[] { -8f, 8f }, cocks.Select(c => MathF.Round(c.transform.position.x / 8) * 8));
        Assert.All(cocks, c => Assert.Equal("CockView(Clone)", c.transform.GetChild(0).name));
        play.Kill(cocks);
        // After the wave is killed and an upgrade picked, foxes must not come before 2.3 seconds
        // but two must show by 2.6.
        play.Do("click Upgrade1", "wait 2.3");
        Assert.Empty(play.Characters("Fox(Clone)"));
        var foxes = play.Do("wait 0.3").Where(l => l.StartsWith("character Fox(Clone)"));
        Assert.Equal(2, foxes.Count());
        float health = play.Player.Health;
        // The foxes must hurt the player within 10 seconds.
        Assert.True(play.Until(() => play.Player.Health < health, 10));
    }

    [Fact]
    public void Hits()
    {
        var play = new Play("GameOperationScene").Fight(1);
        play.Do("wait 0.6", "mouse 0 0", "left");
        var cock = play.Character("Cock(Clone)");
        play.Do(play.At(cock), "right");
        Assert.True(play.Until(() => cock.Health < cock.MaxHealth, 20));
        var screen = play.Do("wait 0.1");
        // A hit shows a damage number and plays the enemy's hurt sound; the number is destroyed
        // within 1.1 seconds.
        Assert.Contains(screen, l => l.StartsWith("text DamageText(Clone): "));
        Assert.Contains("sound Sound(Clone): CockHurt", screen);
        var text = Engine.Roots.First(r => r.name == "DamageText(Clone)");
        play.Do("wait 1.1");
        Assert.True(text == null);
        Assert.True(play.Until(() => cock == null, 30));
    }

    [Fact]
    public void Upgrades()
    {
        var play = new Play("GameOperationScene").Fight(1);
        var animal = play.Animals.selectedAnimal;
        play.Do("wait 0.6");
        play.Kill(play.Characters("Cock(Clone)"));
        // Clearing the wave offers three upgrade buttons.
        Assert.Equal(3, play.Screen.Count(l => l.StartsWith("button Upgrade")));
        animal.GetSkills(out var skills);
        // The score adds the four stats plus 100 per skill, so a new skill raises it by 100 and
        // any stat gain raises it too; picking Upgrade1 must raise it.
        int before = animal.GetHealth() + animal.GetSpeed() + animal.GetDamage() + animal.GetResistance() + 100 * skills.Count;
        play.Do("click Upgrade1");
        animal.GetSkills(out skills);
        Assert.True(animal.GetHealth() + animal.GetSpeed() + animal.GetDamage() + animal.GetResistance() + 100 * skills.Count > before);
        // Picking an upgrade refills the player's health to its maximum.
        Assert.Equal(play.Player.MaxHealth, play.Player.Health);
        // The chosen button stays up to 0.4 seconds and all upgrade buttons are gone by 0.6.
        Assert.Contains(play.Do("wait 0.4"), l => l.StartsWith("button Upgrade1"));
        Assert.DoesNotContain(play.Do("wait 0.2"), l => l.StartsWith("button Upgrade"));
        Assert.True(play.Until(() => play.Characters("Fox(Clone)").Length == 2, 2.1f));
    }

    [Fact]
    public void EndOfRun()
    {
        var play = new Play("GameOperationScene").Fight(1);
        var animals = play.Animals;
        var winner = animals.selectedAnimal;
        var others = animals.GetAnimals.Where(a => a != winner).ToArray();
        // Each of the two waves is waited for, killed and followed by an upgrade pick.
        foreach (var enemy in new[] { "Cock(Clone)", "Fox(Clone)" })
        {
            Assert.True(play.Until(() => play.Characters(enemy).Length == 2, 3));
            play.Kill(play.Characters(enemy));
            play.Do("click Upgrade1");
        }
        // After the last wave the run ends back in GameOperationScene within 3 seconds, with no
        // animal selected.
        Assert.Contains("scene GameOperationScene", play.Do("wait 3"));
        Assert.Equal(-1, animals.SelectedId);
        // The animal that fought keeps its slot at index 1 and is marked old, while none of the
        // other animals remain in the list.
        Assert.Same(winner, animals.GetAnimals[1]);
        Assert.True(winner.IsOld);
        Assert.Empty(animals.GetAnimals.Intersect(others));
    }
}
