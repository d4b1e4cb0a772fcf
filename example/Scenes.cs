using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityEngine.VFX;
using Zenject;
using static Build;

/// <summary>
/// The four scenes, registered with the scene manager and built as their scene files would hold them.
/// </summary>
public class Scenes
{
    private static readonly OrganType[] organTypes = Enum.GetValues<OrganType>();
    private readonly Assets assets;

    public Scenes(Assets assets)
    {
        this.assets = assets;
        SceneManager.Register("SplashScreen", SplashScreen);
        SceneManager.Register("MainMenu", MainMenu);
        SceneManager.Register("GameOperationScene", GameOperationScene);
        SceneManager.Register("GameScene", GameScene);
    }

    private void SplashScreen()
    {
        var splash = Ui("Splash", null);
        Add<LoadSceneAfterSplashScreen>(splash, "clip", new VideoClip("Intro", 2), "mainMenu", "MainMenu");
        Text("Title", splash.transform, "Organ swap arena");
    }

    private void MainMenu()
    {
        Add<EventSystem>(Node("EventSystem", null));
        var menu = Canvas("Menu");
        var menuPanel = Ui("MenuPanel", menu.transform);
        var menuShower = Add<PanelShower>(menu, "panel", menuPanel.transform);
        var mainMenu = Add<MainMenu>(menu, "onStartButtonSceneToLoad", "GameOperationScene");
        Add<ButtonAnimator>(menu);

        var settings = Canvas("Settings");
        var settingsPanel = Ui("SettingsPanel", settings.transform);
        var settingsShower = Add<PanelShower>(settings, "panel", settingsPanel.transform);
        var pairs = new[] { "Music", "Sound" }.Select(name =>
        {
            var slider = Add<Slider>(Ui(name, settingsPanel.transform));
            slider.value = 0.5f;
            return new SliderSavePair { slider = slider, saveKey = name };
        }).ToList();
        var settingsMenu = Add<SettingsMenu>(settings, "sliderSavePairs", pairs);
        Button("Close", settingsPanel.transform, settingsShower.SwitchPanel);
        Add<ButtonAnimator>(settings);

        Button("Play", menuPanel.transform, mainMenu.LoadScene);
        var settingsButton = Button("SettingsButton", menuPanel.transform, settingsShower.SwitchPanel);
        settingsButton.onClick.AddListener(settingsMenu.LoadAllSavedValues);
    }

    private void GameOperationScene()
    {
        Add<SceneContext>(Node("SceneContext", null));
        Add<EventSystem>(Node("EventSystem", null));
        var canvas = Canvas("Operation");
        var selection = Ui("Selection", canvas.transform);
        var operation = Ui("OperationMenu", canvas.transform, false);
        var block = Ui("BlockPanel", canvas.transform, false);
        var controllerObject = Ui("OperationController", null);

        var selectionController = Add<SelectionController>(selection, "operationUI", operation, "selectionUI", selection, "blockPanel", block);
        Set(selectionController, "slots", Enumerable.Range(0, 3).Select(id =>
        {
            var slot = Button("Slot" + id, selection.transform).gameObject;
            slot.transform.localPosition = new Vector3(id * 400 - 400, 0, 0);
            var view = Add<SelectionSlot>(slot, "id", id, "controller", selectionController, "animalView", slot.GetComponent<Image>());
            foreach (var stat in new[] { "health", "speed", "damage", "armor" })
            {
                Set(view, stat + "Txt", Text($"Slot{id}{char.ToUpper(stat[0])}{stat.Substring(1)}", slot.transform));
            }
            slot.GetComponent<Button>().onClick.AddListener(view.SelectAnimal);
            Hover(slot, view.PointerEnter, view.PointerExit);
            return view;
        }).ToArray());
        var fight = Button("Fight", selection.transform);
        var loadGame = Add<LoadGame>(fight.gameObject);
        fight.onClick.AddListener(() => loadGame.LoadScene("GameScene"));
        var menu = Button("Menu", selection.transform);
        var loadMenu = Add<LoadSceneButton>(menu.gameObject);
        menu.onClick.AddListener(() => loadMenu.LoadScene("MainMenu"));

        var controller = Add<OperationController>(controllerObject, "slectionMenu", selection, "operationMenu", operation, "blockPanel", block);
        foreach (var type in organTypes)
        {
            var slot = Button(type.ToString(), operation.transform);
            var organButton = Add<OrganButton>(slot.gameObject, "organType", type, "controller", controller, "organImg", slot.GetComponent<Image>());
            slot.onClick.AddListener(organButton.OnClicked);
            Hover(slot.gameObject, organButton.OnCursored, organButton.UnCursored);
        }
        var animalSprite = Ui("AnimalSprite", operation.transform);
        Add<UpdateAnimalSprite>(animalSprite, "image", Add<Image>(animalSprite));
        var stats = Ui("Stats", operation.transform);
        var statsView = Add<StatsView>(stats, "controller", controller);
        foreach (var field in new[] { "health", "speed", "damage", "armor", "healthCof", "speedCof", "damageCof" })
        {
            Set(statsView, field + "Txt", Text(char.ToUpper(field[0]) + field.Substring(1), stats.transform));
        }
        var skills = Ui("Skills", operation.transform);
        Add<SkillsView>(skills, "skillsFace", Ui("SkillsFace", skills.transform).transform, "controller", controller,
            "activeSkillUIPrefab", assets.activeSkill, "passiveSkillUIPrefab", assets.passiveSkill);

        var backPack = Ui("BackPackPanel", operation.transform);
        var pagination = Add<PaginationController>(backPack, "controller", controller, "backPackSlotPrefab", assets.backPackSlot);
        Button("BackPack", backPack.transform, pagination.IntoBackPack);
        foreach (var type in organTypes)
        {
            var page = Button(type + "Page", backPack.transform);
            page.onClick.AddListener(Add<PaginationButton>(page.gameObject, "type", type, "controller", pagination).OnClicked);
        }
        Set(pagination, "backPackFace", Ui("BackPackFace", backPack.transform).transform);
        Button("Back", operation.transform, controller.OpenSelection);

        var tooltip = Ui("Tooltip", operation.transform);
        var dataFace = Ui("DataFace", tooltip.transform, false);
        var organFace = Ui("OrganFace", dataFace.transform, false);
        var skillFace = Ui("SkillFace", dataFace.transform, false);
        var about = Add<DataAboutController>(tooltip, "controller", controller, "dataFace", dataFace, "organFace", organFace, "abillityFace", skillFace,
            "abillityImage", Add<Image>(Ui("SkillImage", skillFace.transform)),
            "abillityName", Add<TMP_Text>(Ui("SkillName", skillFace.transform)),
            "abillityDescription", Add<TMP_Text>(Ui("SkillDescription", skillFace.transform)));
        foreach (var (field, text) in new[] { ("Heath", "Health"), ("Damage", "Damage"), ("Speed", "Speed"), ("Armor", "Armor"), ("Name", "Name"), ("Skills", "Skills") })
        {
            Set(about, "organ" + field + "Txt", Text("Organ" + text, organFace.transform));
        }
        var cursor = Ui("Cursor", operation.transform, false);
        Add<Image>(cursor);
        Set(controller, "cursour", cursor.transform);
        controllerObject.transform.parent = operation.transform;
    }

    private void GameScene()
    {
        var context = Node("SceneContext", null);
        Add<SceneContext>(context);
        Add<EventSystem>(Node("EventSystem", null));
        var camera = Node("Main Camera", null, new Vector3(0, 20, 0));
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        Add<Camera>(camera);
        Add<BoxCollider>(Node("Ground", null), "center", new Vector3(0, -0.5f, 0), "size", new Vector3(200, 1, 200));
        var player = assets.Character("Player", null, true);
        Add<InputInstaller>(context);
        Add<PlayerInstaller>(context, "cam", camera.transform, "player", player.GetComponent<UnityEngine.AI.NavMeshAgent>());
        var pool = new UpgradePool();
        Set(pool, "upgrades", assets.upgrades);
        Add<UpgradePoolInstaller>(context, "_upgradePool", pool);

        var highLight = Node("HighLight", null);
        Add<GameSceneBootstrapper>(Node("Bootstrapper", null), "hightLightEffect", Add<VisualEffect>(highLight));

        var hud = Canvas("Hud");
        var clickArea = Button("ClickArea", hud.transform);
        clickArea.onClick.AddListener(Add<ClickHandler>(clickArea.gameObject).Click);
        var stats = Ui("PlayerStats", hud.transform);
        Add<StatsGameView>(stats, "healthTxt", Text("HealthStat", stats.transform), "damageTxt", Text("DamageStat", stats.transform),
            "speedTxt", Text("SpeedStat", stats.transform), "armorTxt", Text("ArmorStat", stats.transform),
            "sprite", Add<Image>(Ui("Portrait", stats.transform), "color", new Color(0, 0, 0, 0)));
        var healthBar = Ui("HealthBar", hud.transform);
        var healthText = Ui("HealthText", healthBar.transform, false);
        Add<HealthSlider>(healthBar, "slider", Add<Slider>(healthBar), "text", Add<TMP_Text>(healthText));
        var skills = Ui("SkillsPanel", hud.transform);
        Add<SkillsPanel>(skills, "skillsFace", Ui("SkillsFace", skills.transform).transform, "skillPrefab", assets.skillButton);

        var upgradePanel = Ui("UpgradePanel", hud.transform, false);
        var animator = Add<Animator>(upgradePanel);
        animator.AddEvent("UnShow", 0.5f, "CloseUI");
        var upgradeController = Add<UpgradeController>(upgradePanel, "animator", animator);
        Set(upgradeController, "upgradeButtons", Enumerable.Range(0, 3).Select(i =>
        {
            var button = Button("Upgrade" + (i + 1), upgradePanel.transform);
            var upgradeButton = Add<UpgradeButton>(button.gameObject, "ico", button.GetComponent<Image>(), "controller", upgradeController, "index", i,
                "rect", button.transform, "nameTxt", Text($"Upgrade{i + 1}Name", button.transform), "descriptionTxt", Text($"Upgrade{i + 1}Text", button.transform));
            button.onClick.AddListener(upgradeButton.Select);
            Hover(button.gameObject, upgradeButton.OnPointerEnter, upgradeButton.OnPointerExit);
            return upgradeButton;
        }).ToArray());

        var waves = new[] { (assets.cock, assets.cockViews, 8), (assets.fox, assets.foxViews, -8) }.Select(wave =>
        {
            var randomizer = new AnimalViewRandomizer();
            Set(randomizer, "animalViews", wave.Item2);
            return new GameCycle.Wave
            {
                enemyPrefab = wave.Item1,
                randomizer = randomizer,
                organs = assets.organs,
                spawnEnemyTargets = new[] { -8, 8 }.Select(x => Node("Spawn" + wave.Item1.name + x, null, new Vector3(x, 0, wave.Item3)).transform).ToArray()
            };
        }).ToArray();
        Add<GameCycle>(Node("GameCycle", null), "_waves", waves, "player", player.GetComponent<Character>(), "upgradeUI", upgradePanel);
    }

    private static GameObject Canvas(string name)
    {
        var canvas = Ui(name, null);
        Add<Canvas>(canvas);
        ((RectTransform)canvas.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
        return canvas;
    }
}
