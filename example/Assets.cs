using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityEngine.VFX;
using Zenject;
using static Build;

/// <summary>
/// The project's assets, made as the engine would load them: ScriptableObjects and prefabs (kept
/// under an inactive object, so they never wake) with blank placeholder art.
/// </summary>
public class Assets
{
    public readonly Transform prefabs;
    public readonly AnimalViews playerViews, cockViews, foxViews;
    public readonly Organs organs;
    public readonly Upgrade[] upgrades;
    public readonly GameObject cock, fox, backPackSlot, activeSkill, passiveSkill, skillButton;
    public readonly CharacterConfig playerConfig;
    private readonly CharacterConfig enemyConfig;
    private readonly AudioClip walk = new AudioClip("Steps", 0.5f), hit = new AudioClip("Hit", 0.3f);
    private readonly GameObject damageText, sound;

    public Assets()
    {
        var holder = new GameObject("Prefabs");
        holder.SetActive(false);
        UnityEngine.Object.DontDestroyOnLoad(holder);
        prefabs = holder.transform;

        var fader = Ui("Fader", prefabs);
        Add<Canvas>(fader);
        Add<Fader>(fader, "img", Add<Image>(fader, "color", new Color(0, 0, 0, 0)));
        Resources.Register("Fader", fader);

        var spit = Asset<ToCharacterAbillity>("Spit", "A glob of acid flies at a character.");
        spit.distanceToUse = 8;
        spit.timeToUse = 0.5f;
        spit.objectToEnemyPrefab = Node("Shot", prefabs);
        Add<ObjectToEnemy>(spit.objectToEnemyPrefab);
        spit.particlesPrefab = Node("Splash", prefabs);
        Add<VisualEffect>(spit.particlesPrefab);
        spit.traectrory = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.5f, 2), new Keyframe(1, 0));
        spit.timeToCreate = 0.2f;
        spit.timeScale = 2;
        spit.damageScale = 1.5f;
        var blink = Asset<ToRandomPosAbillity>("Blink", "Jumps to a point on the ground.");
        blink.distanceToUse = 15;
        blink.timeToUse = 0.3f;
        var skin = Asset<PassiveAbillity>("Thick skin", "Always on.");

        organs = ScriptableObject.CreateInstance<Organs>();
        organs.organs = Enum.GetValues<OrganType>().SelectMany(type => new[] { "A", "B" }.Select((variant, i) =>
        {
            var organ = ScriptableObject.CreateInstance<OrganSO>();
            organ.name = type + variant;
            organ.type = type;
            organ.sprite = new Sprite(organ.name);
            organ.health = 3 + i * 2;
            organ.damage = 2 - i;
            organ.speed = 3;
            organ.armor = i;
            organ.abilities = type == OrganType.Brain ? new Abillity[] { spit } : type == OrganType.Lung ? new Abillity[] { blink }
                : type == OrganType.Stomach ? new Abillity[] { skin } : new Abillity[0];
            return organ;
        })).ToArray();

        playerConfig = ScriptableObject.CreateInstance<CharacterConfig>();
        playerConfig.animatorSpeed = 4;
        enemyConfig = ScriptableObject.CreateInstance<CharacterConfig>();
        enemyConfig.healthScaler = 1;
        enemyConfig.damageScaller = 2;
        enemyConfig.speedScaller = 0.25f;
        var cockConfig = ScriptableObject.CreateInstance<CockConfig>();

        var foxView = View("Fox", 1, 1.2f);
        var cockView = View("Cock", 0.8f, 0.8f);
        playerViews = Views(foxView, cockView, View("Bear", 1.5f, 1));
        cockViews = Views(cockView);
        foxViews = Views(foxView);

        damageText = Ui("DamageText", prefabs);
        Add<TextSetter>(damageText, "text", Add<TMP_Text>(damageText), "parent", damageText.transform);
        Add<Billboard>(damageText);
        sound = Node("Sound", prefabs);
        Add<AudioSource>(sound);
        cock = Character("Cock", prefabs, false, enemyConfig);
        Add<CockAI>(cock, "config", cockConfig);
        fox = Character("Fox", prefabs, false, enemyConfig);
        Add<EvilFoxAI>(fox);

        backPackSlot = Button("BackPackSlot", prefabs).gameObject;
        var slot = Add<BackPackButton>(backPackSlot, "organImg", backPackSlot.GetComponent<Image>());
        backPackSlot.GetComponent<Button>().onClick.AddListener(slot.OnClicked);
        Hover(backPackSlot, slot.OnCursored, slot.UnCursored);
        activeSkill = SkillIcon("ActiveSkill");
        passiveSkill = SkillIcon("PassiveSkill");
        skillButton = Button("Skill", prefabs).gameObject;
        var abilityButton = Add<AbilityButton>(skillButton, "image", skillButton.GetComponent<Image>());
        skillButton.GetComponent<Button>().onClick.AddListener(abilityButton.OnClicked);

        upgrades = new Upgrade[]
        {
            StatUpgrade("Thick blood", StatType.Health, 5),
            StatUpgrade("Sharp teeth", StatType.Damage, 3),
            StatUpgrade("Long legs", StatType.Speed, 2),
            Upgrade<AbillityUpgrade>("Acid gland")
        };
        ((AbillityUpgrade)upgrades[3]).abillity = spit;

        var context = Node("ProjectContext", prefabs);
        Add<ProjectContext>(context);
        var animals = new Animals();
        Set(animals, "organs", organs);
        Set(animals, "count", 3);
        Add<AnimalsInstaller>(context, "animals", animals);
        var randomizer = new AnimalViewRandomizer();
        Set(randomizer, "animalViews", playerViews);
        Add<AnimalViewRandomizerInstaller>(context, "randomizer", randomizer);
        Add<BackPackInstaller>(context);
        Resources.Register("ProjectContext", context);
    }

    /// <summary>
    /// A fighter: the player when player is set, else an enemy.
    /// </summary>
    public GameObject Character(string name, Transform parent, bool player, CharacterConfig config = null)
    {
        var go = Node(name, parent);
        Add<NavMeshAgent>(go, "stoppingDistance", 0.5f);
        Add<BoxCollider>(go, "center", new Vector3(0, 1, 0), "size", new Vector3(1.5f, 2, 1.5f));
        var character = Add<Character>(go, "isPlayer", player, "isFriend", player, "canControll", player,
            "config", config ?? playerConfig, "walkSound", Add<AudioSource>(go, "clip", walk));
        var soundFX = Add<SoundFX>(go, "clip", new[] { hit }, "FXsoundPrefab", sound.GetComponent<AudioSource>());
        Add<PlaySoundOnGetDamage>(go, "soundFX", soundFX, "character", character);
        Add<GetDamageView>(go, "character", character, "textPrefab", damageText.GetComponent<TextSetter>(), "gradScale", 0.05f,
            "gradient", new Gradient(new Color(1, 1, 0), new Color(1, 0, 0)));
        Add<DeathLogic>(go, "character", character);
        return go;
    }

    private T Asset<T>(string name, string description) where T : Abillity, new()
    {
        var asset = ScriptableObject.CreateInstance<T>();
        asset.name = name;
        asset.skillName = name;
        asset.description = description;
        asset.abillitySprite = new Sprite(name);
        return asset;
    }

    private T Upgrade<T>(string name) where T : Upgrade, new()
    {
        var upgrade = ScriptableObject.CreateInstance<T>();
        upgrade.name = upgrade.upgradeName = name;
        upgrade.sprite = new Sprite(name);
        return upgrade;
    }

    private StatsUpgrade StatUpgrade(string name, StatType stat, int amount)
    {
        var upgrade = Upgrade<StatsUpgrade>(name);
        upgrade.statType = stat;
        upgrade.ammount = amount;
        upgrade.description = $"+{amount} {stat} on a random organ";
        return upgrade;
    }

    private AnimalView View(string name, float healthScale, float speedScale)
    {
        var view = ScriptableObject.CreateInstance<AnimalView>();
        view.name = name;
        view.sprite = new Sprite(name);
        view.animalPrefab = Node(name + "View", prefabs);
        Add<Animator>(view.animalPrefab);
        view.healthScale = healthScale;
        view.speedScale = speedScale;
        view.timeToAttack = 0.5f;
        view.attackDistance = 2;
        view.getDamageSounds = new[] { new AudioClip(name + "Hurt", 0.4f) };
        view.UseAbillity = "Cast";
        return view;
    }

    private AnimalViews Views(params AnimalView[] views)
    {
        var list = ScriptableObject.CreateInstance<AnimalViews>();
        list.views = views;
        return list;
    }

    private GameObject SkillIcon(string name)
    {
        var go = Ui(name, prefabs);
        Add<Image>(go, "sprite", new Sprite(name));
        var view = Add<AbillityView>(go);
        Hover(go, view.OnPointerEnter, view.OnPointerExit);
        return go;
    }
}
