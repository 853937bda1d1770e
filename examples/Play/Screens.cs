/*
 * Builds each screen the way its scene would. Open clears the engine, and a Build method creates
 * the screen's objects inactive, wiring their assets, references and event listeners. Fill then
 * gives every still-empty serialized reference a fresh object. Only at the end are the objects
 * from Make activated, so each component's Awake and OnEnable see a complete setup, while Start
 * and Update wait for the first frame a wait command runs. Listeners made by Show print each panel
 * shown or hidden, so a script's output follows the UI.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using FlappyBird;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// What each scene holds: its objects, their components and the inspector's references and values.
/// </summary>
public partial class Play
{
	/// <summary>
	/// Objects to activate at the end of Open; it is cleared together with the engine, so a
	/// previous screen's objects are never reactivated.
	/// </summary>
	private readonly List<GameObject> shown = new List<GameObject>();

	public void Open(string screen)
	{
		// Destroys the previous screen's objects, calling their OnDisable and OnDestroy, and drops
		// pending Invokes.
		Engine.Clear();
		this.shown.Clear();
		switch (screen)
		{
		case "loading":
			this.Make("CanvasLoading").AddComponent<CanvasLoading>().tipsAndTricksData = this.tipsAndTricks;
			break;
		case "home":
			this.Make("Main Camera").AddComponent<Camera>().gameObject.AddComponent<AnalyticsManager>();
			this.Make("HomeController").AddComponent<HomeController>().gameSetting = this.gameSetting;
			break;
		case "map":
			this.BuildMap();
			break;
		case "quests":
			this.BuildQuests();
			break;
		case "flappy":
			this.BuildFlappy();
			break;
		case "battle":
			this.BuildBattle();
			break;
		default:
			throw new ArgumentException("no screen " + screen);
		}
		// Both loops work on snapshots, because Fill adds objects and components; the objects Fill
		// creates are not filled themselves.
		foreach (GameObject gameObject in Engine.objects.ToArray())
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				Fill(component);
			}
		}
		// Activating last runs Awake and OnEnable after every field is set; objects made hidden
		// stay inactive.
		foreach (GameObject gameObject in this.shown)
		{
			gameObject.SetActive(true);
		}
	}

	private void BuildMap()
	{
		// Three level buttons that are never activated; each is filled here so its image exists
		// before it is changed.
		for (int i = 1; i <= 3; i++)
		{
			LevelButton button = this.Make("LevelButton" + i, false).AddComponent<LevelButton>();
			Fill(button);
			button.image.raycastTarget = false;
		}
		GameObject popUp = this.Make("PopUp");
		popUp.AddComponent<Animator>();
		PopUpAnimationEvent events = popUp.AddComponent<PopUpAnimationEvent>();
		// PopUp.panel starts shown and hides on close; content and details start hidden and appear
		// when opening and expanding finish.
		events.closeEvent.AddListener(Show(this.Make("PopUp.panel"), false));
		events.doneOpenEvent.AddListener(Show(this.Make("PopUp.content", false), true));
		events.doneExpandEvent.AddListener(Show(this.Make("PopUp.details", false), true));
	}

	private void BuildQuests()
	{
		RewardController reward = this.Make("RewardController").AddComponent<RewardController>();
		reward.questData = this.questData;
		reward.gameData = this.gameData;
		reward.heroStaff = this.heroStaff;
		// One row per loaded quest, named Quest0, Quest1 and so on, added to the reward
		// controller's list in quest order.
		for (int i = 0; i < this.questData.listQuest.Count; i++)
		{
			QuestItem row = this.Make("Quest" + i).AddComponent<QuestItem>();
			row.rewardController = reward;
			Fill(row);
			// Set after Fill, because Fill is what creates the button.
			row.buttonGetReward.enabled = false;
			reward.listQuest.Add(row);
		}
	}

	private void BuildFlappy()
	{
		this.Make("Main Camera").AddComponent<Camera>();
		// The pillar template is never activated, so its own scripts never run; Instantiate copies
		// it and activates each copy.
		Pillar pillar = new GameObject("Pillar", false).AddComponent<Pillar>();
		pillar.height = new Vector2(-2f, 2f);
		pillar.reward = new FlappyReward { item = FlappyItem.COIN, value = 5 };
		// Built with the public constructor, so this object is active from the start.
		pillar.rewardItem = new GameObject("Pillar.rewardItem");
		FlappyController flappy = this.Make("FlappyController").AddComponent<FlappyController>();
		flappy.gameData = this.gameData;
		flappy.prefabPillar = pillar.gameObject;
		// The spawn height range copies the pillar's, -2 to 2.
		flappy.height = pillar.height;
		flappy.pillarDistance = 4f;
		GameObject menu = this.Make("FlappyController.menu");
		GameObject gameOver = this.Make("FlappyController.gameOverPanel", false);
		// Starting the game hides the menu, game over shows the panel, and a restart hides it
		// again.
		flappy.startGame = new UnityEvent[] { Event(Show(menu, false)) };
		flappy.gameOver = new UnityEvent[] { Event(Show(gameOver, true)) };
		flappy.restartEvent = new UnityEvent[] { Event(Show(gameOver, false)) };
	}

	private void BuildBattle()
	{
		GameObject camera = this.Make("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<ShakeObject>();
		camera.AddComponent<CamFollow>();
		GameObject controls = this.Make("Controls");
		GameController game = this.Make("GameController").AddComponent<GameController>();
		game.gameData = this.gameData;
		// Slow motion hides the Controls object, as does blocking the hero below; unlocking shows
		// it again.
		game.slowMotionEvent.AddListener(Show(controls, false));
		this.Make("GameplayEffectManager").AddComponent<GameplayEffectManager>().gameSetting = this.gameSetting;
		SoundManager sound = this.Make("SoundManager").AddComponent<SoundManager>();
		sound.gameObject.AddComponent<AudioSource>();
		sound.gameSetting = this.gameSetting;
		// One clip per PlayerState value, so SoundManager's index by state always falls inside the
		// array.
		sound.playerSounds = Many<AudioClip>("SoundManager.playerSounds", Enum.GetValues(typeof(PlayerState)).Length);
		GroupPowerUpIconManager icons = this.Make("GroupPowerUpIconManager").AddComponent<GroupPowerUpIconManager>();
		// Four power-up icons and four timer texts, named from GroupPowerUpIconManager.icons.0 to
		// .3.
		icons.icons = Many<GameObject>("GroupPowerUpIconManager.icons", 4);
		icons.textTimers = Many<Text>("GroupPowerUpIconManager.textTimers", 4);
		GameObject hero = this.Make("HeroController");
		hero.AddComponent<Animator>();
		hero.AddComponent<BoxCollider2D>();
		hero.AddComponent<PlayerHealth>().heroStaff = this.heroStaff;
		GetBoughtPowers bought = hero.AddComponent<GetBoughtPowers>();
		bought.bonusValue = 50;
		bought.durationTime = 10;
		hero.AddComponent<SkeletonAnimator>();
		HeroController controller = hero.AddComponent<HeroController>();
		controller.heroStaff = this.heroStaff;
		controller.soundManager = sound;
		controller.groupPowerUpIconManager = icons;
		controller.ClampX = new Vector2(-20f, 20f);
		controller.jumpSpeed = 3f;
		// attackMoveSpeed is not public, so it is set by reflection.
		typeof(HeroController).GetField("attackMoveSpeed", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, 0.5f);
		controller.spriteHead = Many<Sprite>("HeroController.spriteHead", 6);
		controller.textSkillCooldown = Many<Text>("HeroController.textSkillCooldown", 4);
		// Filled here rather than in Open, so the four skill images exist for the loop below.
		Fill(controller);
		foreach (Image skill in new[] { controller.imageSkill1, controller.imageSkill2, controller.imageSkill3, controller.imageSkill4 })
		{
			skill.raycastTarget = false;
		}
		controller.blockControllerEvent.AddListener(Show(controls, false));
		controller.unlockControllerEvent.AddListener(Show(controls, true));
		// A coin pickup worth 100, placed at x = 3 with a collider.
		GameObject pickup = this.Make("BonusSomething");
		pickup.transform.position = new Vector3(3f, 0f, 0f);
		pickup.AddComponent<BoxCollider2D>();
		BonusSomething bonus = pickup.AddComponent<BonusSomething>();
		bonus.bonusType = Bonus.COIN;
		bonus.bonusValue = 100;
	}

	/// <summary>
	/// A scene object, built inactive and activated with the others once wired, unless it starts hidden.
	/// </summary>
	private GameObject Make(string name, bool active = true)
	{
		// Starts inactive, so AddComponent calls neither Awake nor OnEnable before the Build
		// method has set the fields they may read.
		GameObject gameObject = new GameObject(name, false);
		if (active)
		{
			this.shown.Add(gameObject);
		}
		return gameObject;
	}

	/// <summary>
	/// Gives each empty Text, Image, Button, GameObject, Transform, Sprite or AudioClip field a new
	/// object named after its owner and field; plain GameObjects and Transforms start hidden.
	/// </summary>
	private static void Fill(Component component)
	{
		// Stops at the engine's base classes, so only the game's own fields are considered,
		// including those of game base classes.
		for (Type type = component.GetType(); type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component); type = type.BaseType)
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				// Only null public or [SerializeField] fields are filled, so references a Build
				// method set are kept; for example, HeroController's imageSkill1 becomes an Image
				// on an object named HeroController.imageSkill1.
				if (field.GetValue(component) == null && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
				{
					// Types Create does not handle, such as assets or other components, stay null.
					object value = Create(field.FieldType, component.name + "." + field.Name);
					if (value != null)
					{
						field.SetValue(component, value);
					}
				}
			}
		}
	}

	private static object Create(Type type, string name)
	{
		if (type == typeof(Sprite) || type == typeof(AudioClip))
		{
			// Sprites and audio clips need no GameObject.
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		if (type == typeof(GameObject) || type == typeof(Transform))
		{
			GameObject hidden = new GameObject(name, false);
			// A Transform field gets the hidden object's transform.
			return type == typeof(Transform) ? (object)hidden.transform : hidden;
		}
		if (type == typeof(Text) || type == typeof(Image) || type == typeof(Button))
		{
			GameObject gameObject = new GameObject(name);
			// The type is known only at run time, so the generic AddComponent is called by
			// reflection; these objects are active.
			return gameObject.GetType().GetMethod("AddComponent").MakeGenericMethod(type).Invoke(gameObject, null);
		}
		return null;
	}

	private static T[] Many<T>(string name, int count)
	{
		T[] items = new T[count];
		for (int i = 0; i < count; i++)
		{
			// Items are named name.0, name.1 and so on; for example, HeroController.spriteHead.5
			// is the last of the six heads.
			items[i] = (T)Create(typeof(T), name + "." + i);
		}
		return items;
	}

	private static UnityEvent Event(UnityAction action)
	{
		UnityEvent unityEvent = new UnityEvent();
		unityEvent.AddListener(action);
		return unityEvent;
	}

	private static UnityAction Show(GameObject target, bool show)
	{
		return () =>
		{
			target.SetActive(show);
			// Printed so a script's output shows each panel change.
			Console.WriteLine(target.name + (show ? " shown" : " hidden"));
		};
	}
}
