using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.VFX;

/// <summary>
/// Plays the engine's part: loads the first scene, turns typed commands into frames, pointer and
/// mouse input, and prints what the screen shows.
/// </summary>
public class Host
{
    public void Start(string scene = "SplashScreen")
    {
        Engine.Reset();
        new Scenes(new Assets());
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    public IEnumerable<string> Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return new string[0];
        var output = new List<string>();
        try
        {
            if (!Command(words, output)) output.Add($"unknown command: {line}");
        }
        catch (FormatException)
        {
            output.Add($"bad number in: {line}");
        }
        return output;
    }

    private bool Command(string[] words, List<string> output)
    {
        float Number(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
        switch (words[0])
        {
            case "wait" when words.Length == 2:
                Wait(Number(1));
                return true;
            case "click" or "enter" or "exit" when words.Length == 2:
            case "slider" when words.Length == 3:
                var target = Find(words[1]);
                if (target == null)
                {
                    output.Add($"no active UI object named {words[1]}");
                    return true;
                }
                if (words[0] == "click") EventSystem.current.Click(target);
                else if (words[0] == "enter") EventSystem.current.PointerEnter(target);
                else if (words[0] == "exit") EventSystem.current.PointerExit(target);
                else if (target.GetComponent<Slider>() is Slider slider) slider.value = Number(2);
                else output.Add($"{words[1]} is not a slider");
                break;
            case "mouse" when words.Length == 3:
                EventSystem.current?.PointerOffUI();
                Mouse.current.position.Set(new Vector2(Number(1), Number(2)));
                break;
            case "left" or "right" when words.Length == 1:
                var path = $"<Mouse>/{words[0]}Button";
                InputAction.Send(path, 1f);
                Engine.Frame();
                InputAction.Send(path, 0f);
                break;
            case "scroll" when words.Length == 2:
                InputAction.Send("<Mouse>/scroll/y", Number(1));
                InputAction.Send("<Mouse>/scroll/y", 0f);
                break;
            case "drag" when words.Length == 3:
                InputAction.Send("<Mouse>/middleButton", 1f);
                InputAction.Send("<Mouse>/delta", new Vector2(Number(1), Number(2)));
                Engine.Frame();
                InputAction.Send("<Mouse>/delta", new Vector2(0, 0));
                InputAction.Send("<Mouse>/middleButton", 0f);
                break;
            case "screen" when words.Length == 1:
                output.AddRange(Screen());
                return true;
            default:
                return false;
        }
        Engine.Frame();
        return true;
    }

    public void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Engine.FrameTime); i++) Engine.Frame();
    }

    /// <summary>
    /// The active UI object of that name; NAME#k is the k-th of them.
    /// </summary>
    public GameObject Find(string name)
    {
        var parts = name.Split('#');
        int index = parts.Length > 1 && int.TryParse(parts[1], out var k) ? k - 1 : 0;
        if (EventSystem.current == null) return null;
        return Objects().Where(go => go.name == parts[0] && go.transform is RectTransform).ElementAtOrDefault(index);
    }

    private static IEnumerable<GameObject> Objects()
        => Engine.Roots.Where(r => r.activeInHierarchy).SelectMany(r => r.GetComponentsInChildren<Transform>()).Select(t => t.gameObject);

    public IEnumerable<string> Screen()
    {
        yield return "scene " + SceneManager.GetActiveScene().name;
        foreach (var go in Objects())
        {
            float scale = go.transform.lossyScale.x;
            if (scale == 0) continue;
            foreach (var component in go.GetComponents<Component>())
            {
                var line = Describe(go, component);
                if (line != null) yield return line + (go.transform.localScale.x != 1 ? $" x{go.transform.localScale.x:0.##}" : "");
            }
        }
    }

    private static string Describe(GameObject go, Component component)
    {
        string name = go.name;
        switch (component)
        {
            case Button button:
                var rect = (RectTransform)go.transform;
                var picture = go.GetComponent<Image>();
                return $"button {name}" + (picture.sprite != null ? ": " + (picture.color.a == 0 ? "empty" : picture.sprite.name) : "") + Tint(picture.color) + (rect.anchoredPosition.y != 0 ? $" y{rect.anchoredPosition.y:0.#}" : "") + (button.interactable ? "" : " locked");
            case Text text:
                return $"text {name}: {text.text}";
            case TMP_Text text:
                return $"text {name}: {text.text}";
            case Slider slider:
                return $"slider {name}: {slider.value:0.##}";
            case Image when go.GetComponent<Button>() != null:
                return null;
            case Image image when image.sprite != null:
                return $"image {name}: {image.sprite.name}" + (image.color.a == 0 ? " (hidden)" : Tint(image.color));
            case Image image when image.color.a > 0 && Tint(image.color) != "":
                return $"image {name}:" + Tint(image.color);
            case Character character:
                var p = go.transform.position;
                return $"character {name} at ({p.x:0.#}, {p.z:0.#}) health {Mathf.Ceil(character.Health)}/{Mathf.Ceil(character.MaxHealth)}";
            case AudioSource source when source.isPlaying:
                return $"sound {name}: {source.clip.name}";
            case Camera:
                return $"camera {name} at {go.transform.position}";
            case VisualEffect effect when effect.playing:
                return $"effect {name} at ({go.transform.position.x:0.#}, {go.transform.position.z:0.#})";
            default:
                return null;
        }
    }

    private static string Tint(Color c) => c.r == 1 && c.g == 1 && c.b == 1 && c.a == 1 || c.a == 0 ? "" : $" tinted {c}";
}
