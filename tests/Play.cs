using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Zenject;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The example's game, reset and started at a scene, driven with the example's own commands.
/// </summary>
public class Play
{
    private readonly Host host = new Host();

    public Play(string scene)
    {
        host.Start(scene);
    }

    public string[] Screen => host.Screen().ToArray();

    public Animals Animals => (Animals)ProjectContext.Instance.Container.Resolve(typeof(Animals), null);

    public Character Player => Character("Player");

    /// <summary>
    /// Runs the commands and returns the screen after them.
    /// </summary>
    public string[] Do(params string[] commands)
    {
        foreach (var command in commands) Assert.Empty(host.Run(command));
        return Screen;
    }

    /// <summary>
    /// From the selection screen into the fight with that slot's animal.
    /// </summary>
    public Play Fight(int slot)
    {
        Do($"click Slot{slot}", "click Fight", "wait 2.5");
        return this;
    }

    public GameObject Find(string name) => host.Find(name);

    public Character[] Characters(string name)
        => Engine.Roots.SelectMany(r => r.GetComponentsInChildren<Character>()).Where(c => c.name == name).ToArray();

    public Character Character(string name) => Characters(name).FirstOrDefault();

    public string At(Character character) => $"mouse {character.transform.position.x} {character.transform.position.z}";

    /// <summary>
    /// Runs frames until the condition holds, for at most the given seconds.
    /// </summary>
    public bool Until(Func<bool> condition, float seconds)
    {
        for (float t = 0; t < seconds && !condition(); t += Engine.FrameTime) Engine.Frame();
        return condition();
    }

    /// <summary>
    /// The player hits each enemy until it dies, then the frame ends.
    /// </summary>
    public void Kill(params Character[] enemies)
    {
        foreach (var enemy in enemies)
        {
            while (enemy != null && enemy.Health > 0) Player.DealDamage(enemy);
        }
        Do("wait 0.1");
    }
}
