/*
 * Drives the player character of a Unity 2D game: each frame moves it according to the playerState
 * value, and public handlers for the on-screen buttons change that state and fire Animator
 * triggers. Animation events then move the state on, run a four-hit combo through the flags cb1 to
 * cb4, and set how much damage the current hit deals. Pickups arrive through the static bonus
 * event and either change coins, exp or health at once or start a timed stat boost. Four skills
 * share one pattern: they start only from IDLE or MOVE, add damage while they run and lock their
 * button until a cooldown tween ends. Awake must run first because it stores the static instance
 * and reads heroStaff. OnEnable then copies the base stats, and Start subscribes to the events.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

public class HeroController : MonoBehaviour {
	/// <summary>
	/// Static handle to the controller, set in Awake and cleared in OnDestroy. If more than one
	/// instance exists, the last one to wake up holds it.
	/// </summary>
	public static HeroController instance;
	public HeroStaff heroStaff;
	[HideInInspector] public PlayerHealth playerHealth;

	private ShakeObject shakeCam;
	public SoundManager soundManager;

	private Animator anim;
	private Transform trans;
	private BoxCollider2D box2D;

	/// <summary>
	/// Allowed range of local x, with x as the minimum and y as the maximum. Example: with clampX
	/// (-5, 20), a local x of 21 is snapped back to 20 at the start of the next Update.
	/// </summary>
	[SerializeField] private Vector2 clampX;
	
	/// <summary>
	/// Set by the pointer-down handlers and cleared together by PointerUp. When an attack or a jump
	/// ends, these flags decide whether the hero goes back to MOVE and which way he faces. A jump
	/// also needs one of them to be set.
	/// </summary>
	public bool leftDowned;
	public bool rightDowned;

	/// <summary>
	/// Combo queue. cb1 is set when hit 1 starts. Each Attack press during the combo sets the flag
	/// after the first one that is set. FinishAttack(n) reads flag n+1 to chain the next hit and
	/// then clears flag n.
	/// </summary>
	private bool cb1, cb2, cb3, cb4;
	/// <summary>
	/// Written by OnTriggerEnter2D. Hit reads it to pick the animation, and the HIT case in Update
	/// reads it to pick the push direction.
	/// </summary>
	[HideInInspector] public bool hitFromBehind;
	/// <summary>
	/// Turned on and off by animation events and skill hooks, and exposed to other code through
	/// StrikeHit.
	/// </summary>
	public bool isStrikeHit;

	public GameObject imageLevelUp;

	public PlayerState playerState;

	public GameObject skill1Obj;
	public GameObject playerHit;
	public GameObject strikeHit;
	public Transform skill2Obj;
	public Transform skill3Obj;

	// Các chỉ số của nhân vật
	[Header("Các chỉ số của nhân vật")]
	[SerializeField] private int damage;
	/// <summary>
	/// Damage of the hit in progress. The GetDamageHit methods and the skill hooks rewrite it from
	/// damage before each hit lands.
	/// </summary>
	[SerializeField] private int alternativeDamage;
	[SerializeField] private float critChance;
	[SerializeField] private float moveSpeed;

	[SerializeField] private int currentExp;
	[SerializeField] private int levelExp; // EXP tối đa của level hiện tại, tăng sau mỗi level up

	public float jumpSpeed;
	[SerializeField] private float attackMoveSpeed;

	// Phần UI riêng cho Player
	[Header("UI Player Info")]
	public Text textLevel;
	public Image playerExpBar;

	public GroupPowerUpIconManager groupPowerUpIconManager;
	
	public Image imageHead;
	public Sprite[] spriteHead;
	/// UI controller các nút
	[Header("UI Controller")]
	public Image skill1DelayCover;
	public Image skill2DelayCover;
	public Image skill3DelayCover;
	public Image skill4DelayCover;

	public Image imageSkill1;
	public Image imageSkill2;
	public Image imageSkill3;
	public Image imageSkill4;

	public Text[] textSkillCooldown;

	// Các hiệu ứng của boost
	[Header("Boost Effect Objects")]
	public GameObject damageBoost;
	public GameObject armorBoost;
	public GameObject speedBoost;
	public GameObject critBoost;

	private bool bonusDamage;
	private bool bonusArmor;
	private bool bonusSpeed;
	private bool bonusCrit;

	
	private int bonusDamageValue;
	private int bonusArmorValue;
	private float bonusSpeedValue;
	private float bonusCritValue;

	/// <summary>
	/// Speed that EnablePala actually added after the cap of 7, so that DisablePala takes back
	/// exactly that amount.
	/// </summary>
	private float speedBonusByPala;

	/// <summary>
	/// Opened and closed by animation events. While it is true in JUMP, either Attack or the jump
	/// button turns the jump into a jump attack.
	/// </summary>
	private bool canAttackOnJump; 
	/// <summary>
	/// True while the EditStaffOnLevelUp coroutine runs. Both exp paths check it, so no second
	/// level-up can start before levelExp has been refreshed.
	/// </summary>
	private bool levelingUp;

	/// <summary>
	/// Invoked by BossAppear, blocking controls when the boss shows up and unlocking them when
	/// combat starts.
	/// </summary>
	public UnityEvent blockControllerEvent = new UnityEvent();
	public UnityEvent unlockControllerEvent = new UnityEvent();

	/// <summary>
	/// Invoked at the start of the level-up coroutine, before heroStaff is changed.
	/// </summary>
	public UnityEvent levelUpEvent = new UnityEvent();

	#region PROPERTIES
	public int Damage {
		get { return damage; }
		set { damage = value; }
	}

	public int AlternativeDamage {
		get { return alternativeDamage; }
		set { alternativeDamage = value; } 
	}

	public float MoveSpeed {
		get { return moveSpeed; }
		set { moveSpeed = value; }
	}

	public float CritChance {
		get { return critChance; }
		set { critChance = value; }
	}

	public int CurrentExp {
		get { return currentExp; }
		set { currentExp = value; }
	}

	public Vector2 ClampX {
		get { return clampX; }
		set { clampX = value; }
	}

	public bool StrikeHit {
		get { return isStrikeHit; }
		set { isStrikeHit = value; }
	}
	#endregion PROPERTIES

	/// <summary>
	/// heroStaff must already be assigned, because SetArmorSuit and SetActiveControlButton read it
	/// here. Camera.main must carry a ShakeObject.
	/// </summary>
	private void Awake() {
		anim 			= GetComponent<Animator>();
		box2D 			= GetComponent<BoxCollider2D>();
		trans 			= GetComponent<Transform>();
		shakeCam 		= Camera.main.GetComponent<ShakeObject>();
		playerHealth	= GetComponent<PlayerHealth>();

		instance = this;
		SetArmorSuit();
		SetActiveControlButton();
	}

	/// <summary>
	/// Runs on every enable. It refreshes the stats from heroStaff, then makes each skill button
	/// with a level above 0 clickable and empties its cooldown cover. Buttons for skills at level 0
	/// keep whatever state they already had.
	/// </summary>
	private void OnEnable() {
		GetStaffData();

		if(heroStaff.LevelSkill1 > 0) {
			imageSkill1.raycastTarget = true;
			skill1DelayCover.fillAmount = 0;
		}

		if(heroStaff.LevelSkill2 > 0) {
			imageSkill2.raycastTarget = true;
			skill2DelayCover.fillAmount = 0;
		}

		if(heroStaff.LevelSkill3 > 0) {
			imageSkill3.raycastTarget = true;
			skill3DelayCover.fillAmount = 0;
		}

		if(heroStaff.LevelSkill4 > 0) {
			imageSkill4.raycastTarget = true;
			skill4DelayCover.fillAmount = 0;
		}
	}

	/// <summary>
	/// TriggerBonus is removed from the static bonus event in OnDestroy. BossAppear is removed in
	/// Die. GameController.instance must exist by the time Start runs.
	/// </summary>
	void Start() {
		anim.SetTrigger(HashIDs.hashID.IDLE);
		BonusSomething.bonus += TriggerBonus;
		GameController.instance.bossAppearEvent += BossAppear;
	}

	// Update is called once per frame
	void Update () {
		// The clamp runs before this frame's movement. The translation below can therefore pass
		// the limit by one frame's step until the next frame pulls it back.
		ClampPosition();

		switch(playerState) {
			case PlayerState.IDLE:
			break;

			case PlayerState.ATK1:
				// The sign of localScale.x is the facing, with positive meaning right. Its size
				// scales the speed too. Example: attackMoveSpeed 2 with scale -1 moves the hero
				// left at 2 units per second, and with scale 1.3 he moves right at 2.6.
				trans.Translate(attackMoveSpeed * trans.localScale.x * Time.deltaTime, 0, 0);
			break;

			case PlayerState.HIT:
				// A hit from the front pushes the hero backwards at 0.7 units per second, times
				// the scale. A hit from behind pushes him forwards.
				if(!hitFromBehind) {
					trans.Translate(0.7f *-trans.localScale.x * Time.deltaTime, 0, 0);
				} else if(hitFromBehind == true) {
					trans.Translate(0.7f * trans.localScale.x * Time.deltaTime, 0, 0);
				}
			break;

			case PlayerState.MOVE:
				MoveState();
			break;

			case PlayerState.JUMP:
				trans.Translate(jumpSpeed * trans.localScale.x * Time.deltaTime, 0, 0);
			break;

			case PlayerState.JUMPATK:
				trans.Translate(jumpSpeed * trans.localScale.x * Time.deltaTime, 0, 0);
			break;

			case PlayerState.KNOCKOFF:
				// Combined with the flip in PushedOff, this always moves the hero in the direction
				// of rotateX. Example: rotateX 1 and scale -1 give -6 × -1 = +6, so he moves right
				// at 6 units per second.
				trans.Translate(-6 * trans.localScale.x * Time.deltaTime, 0, 0);
			break;

			case PlayerState.EMPTY:
			break;
		}
	}

	/// <summary>
	/// Only the sign of the scale is used here, so walking speed is moveSpeed whatever the hero's
	/// size.
	/// </summary>
	void MoveState() {
		if(trans.localScale.x < 0) {
			trans.Translate(-moveSpeed * Time.deltaTime, 0, 0);
		} else {
			trans.Translate(moveSpeed * Time.deltaTime, 0, 0);
		}
	}

	/// <summary>
	/// Runs first in every Update, before the movement.
	/// </summary>
	void ClampPosition() {
		if(trans.localPosition.x < clampX.x) {
			trans.localPosition = new Vector3(clampX.x, trans.localPosition.y, trans.localPosition.z);
		} else if(trans.localPosition.x > clampX.y) {
			trans.localPosition = new Vector3(clampX.y, trans.localPosition.y, trans.localPosition.z);
		}
	} 

	/// <summary>
	/// From IDLE or MOVE, a press starts hit 1. During ATK1 or EMPTY it queues the next hit. In
	/// JUMP it starts a jump attack if the window is open. In any other state the press is ignored.
	/// </summary>
	public void Attack() {

		switch(playerState) {
			case PlayerState.IDLE:
				playerState = PlayerState.ATK1;
				anim.ResetTrigger(HashIDs.hashID.IDLE);
				anim.ResetTrigger(HashIDs.hashID.MOVE);
				anim.SetTrigger(HashIDs.hashID.ATK1);
				cb1 = true;
			break;

			case PlayerState.ATK1:
				// The else-if chain sets only the flag after the first one that is set. Example:
				// during hit 2 (cb1 false, cb2 true), a press sets cb3.
				if(cb1) {
					cb2 = true;
				} else if(cb2) {
					cb3 = true;
				} else if(cb3) {
					cb4 = true;
				}
			break;

			case PlayerState.JUMP:
				if(canAttackOnJump) {
					anim.SetTrigger(HashIDs.hashID.JUMPATK);
					playerState = PlayerState.JUMPATK;
				}
			break;

			// The state is EMPTY between some animation steps, so presses made then still queue
			// the next hit.
			case PlayerState.EMPTY:
				if(cb1) {
					cb2 = true;
				} else if(cb2) {
					cb3 = true;
				} else if(cb3) {
					cb4 = true;
				}
			break;

			case PlayerState.MOVE:
				playerState = PlayerState.ATK1;
				anim.SetTrigger(HashIDs.hashID.ATK1);
				cb1 = true;
			break;
		}
	}

	private void OnTriggerEnter2D(Collider2D col) {

		// Compares the other collider's x with the hero's x and with his facing. Example: a
		// collider to the right while the scale is -1, so facing left, counts as a hit from
		// behind.
		if(col.transform.position.x > trans.position.x) {

			if(trans.localScale.x < 0) {
				hitFromBehind = true;
			} else {
				hitFromBehind = false;
			}
		} else {

			if(trans.localScale.x > 0) {
				hitFromBehind = true;
			} else {
				hitFromBehind = false;
			}
		}
	}

	/// <summary>
	/// Clears the combo so that hits queued before the hit do not play after recovery.
	/// </summary>
	public void Hit() {
		ResetCombo();

		if(hitFromBehind) {
			anim.SetTrigger(HashIDs.hashID.HITBEHIND);
		} else {
			anim.SetTrigger(HashIDs.hashID.HITFRONT);
		}

		playerState = PlayerState.HIT;
		soundManager.MakePlayerSound(PlayerState.HIT);
	}

	/// <summary>
	/// Sets the state to EMPTY, so Update moves nothing and the input handlers that need IDLE, MOVE
	/// or JUMP do nothing. Only one event subscription is dropped here.
	/// </summary>
	public void Die() {
		anim.SetTrigger(HashIDs.hashID.DIE);
		soundManager.MakePlayerSound(PlayerState.DIE);
		playerState = PlayerState.EMPTY;
		GameController.instance.slowMotionEvent.Invoke();
		Camera.main.GetComponent<CamFollow>().SlowMotionEvent(trans.position.x);
		GameController.instance.GameOver = true;

		GameController.instance.bossAppearEvent -= BossAppear;
	}

	/// <summary>
	/// Clears pending attack, move, idle and hit triggers, so an old trigger cannot fire once a
	/// skill or a knock-off animation has started.
	/// </summary>
	public void ResetAllAnimationTrigger() {
		anim.ResetTrigger(HashIDs.hashID.ATK1);
		anim.ResetTrigger(HashIDs.hashID.ATK2);
		anim.ResetTrigger(HashIDs.hashID.ATK3);
		anim.ResetTrigger(HashIDs.hashID.ATK4);
		anim.ResetTrigger(HashIDs.hashID.MOVE);
		anim.ResetTrigger(HashIDs.hashID.IDLE);
		anim.ResetTrigger(HashIDs.hashID.HITBEHIND);
		anim.ResetTrigger(HashIDs.hashID.HITFRONT); 
	}

	/// <summary>
	/// The flag is always set, but movement starts only from IDLE. In other states the flag is read
	/// later, when an attack or a landing finishes.
	/// </summary>
	public void PointerDownLeft() {
		leftDowned = true;

		switch(playerState) {
			case PlayerState.IDLE:
				TurnLeftOrRight(true);
				anim.ResetTrigger(HashIDs.hashID.IDLE);
				anim.SetTrigger(HashIDs.hashID.MOVE);
				playerState = PlayerState.MOVE;
				MoveState();
			break;
		}
	}

	public void PointerDownRight() {
		rightDowned = true;
		
		switch(playerState) {
			case PlayerState.IDLE:
				TurnLeftOrRight(false);
				anim.ResetTrigger(HashIDs.hashID.IDLE);
				anim.SetTrigger(HashIDs.hashID.MOVE);
				playerState = PlayerState.MOVE;
				MoveState();
			break;
		}
	}

	/// <summary>
	/// A single release clears both directions, and only MOVE goes back to IDLE.
	/// </summary>
	public void PointerUp() {
		leftDowned = false;
		rightDowned = false;
		switch(playerState) {
			case PlayerState.MOVE:
				playerState = PlayerState.IDLE;
				anim.SetTrigger(HashIDs.hashID.IDLE);
			break;
		}
	}

	/// <summary>
	/// From MOVE or IDLE, a jump needs a direction held, so every jump has a direction to travel in
	/// once the state becomes JUMP.
	/// </summary>
	public void EventTriggerJump() {

		switch(playerState) {
			case PlayerState.MOVE: case PlayerState.IDLE:
				if(leftDowned || rightDowned)
				Jump();
			break;

			case PlayerState.JUMP:
				if(canAttackOnJump) {
					anim.SetTrigger(HashIDs.hashID.JUMPATK);
					playerState = PlayerState.JUMPATK;
				}
			break;
		}
	}

	#region ANIMATION EVENTS
	/// <summary>
	/// Called at the end of hit atk, from 1 to 4. A held direction takes priority: the hero turns,
	/// goes to MOVE, and the queued next hit is dropped. Otherwise a queued hit plays the next
	/// trigger and the state stays ATK1. With neither, he goes to IDLE. Example: hit 2 ends with
	/// cb3 set and no direction held, so ATK3 plays and cb2 is cleared.
	/// </summary>
	public void FinishAttack(int atk) {

		switch(atk) {
			case 1:
				// Right is tested before left, so right wins if both flags are set.
				if(rightDowned) {
					TurnLeftOrRight(false);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
					cb2 = false;
				} else if(leftDowned) {
					TurnLeftOrRight(true);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
					cb2 = false;
				} else if(cb2) {
					anim.SetTrigger(HashIDs.hashID.ATK2);
					playerState = PlayerState.ATK1;
				} else {
					anim.SetTrigger(HashIDs.hashID.IDLE);
					playerState = PlayerState.IDLE;
				}

				cb1 = false;
			break;

			case 2:
				if(rightDowned) {
					TurnLeftOrRight(false);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
					cb3 = false;
				} else if(leftDowned) {
					TurnLeftOrRight(true);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
					cb3 = false;
				} else if(cb3) {
					anim.SetTrigger(HashIDs.hashID.ATK3);
					playerState = PlayerState.ATK1;
				} else {
					anim.SetTrigger(HashIDs.hashID.IDLE);
					playerState = PlayerState.IDLE;
				}

				cb2 = false;
			break;

			case 3:
				if(rightDowned) {
					TurnLeftOrRight(false);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
					cb4 = false;
				} else if(leftDowned) {
					TurnLeftOrRight(true);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
					cb4 = false;
				} else if(cb4) {
					anim.SetTrigger(HashIDs.hashID.ATK4);
					playerState = PlayerState.ATK1;
				} else {
					anim.SetTrigger(HashIDs.hashID.IDLE);
					playerState = PlayerState.IDLE;
				}

				cb3 = false;
			break;

			case 4:
				if(rightDowned) {
					TurnLeftOrRight(false);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
				} else if(leftDowned) {
					TurnLeftOrRight(true);
					playerState = PlayerState.MOVE;
					anim.SetTrigger(HashIDs.hashID.MOVE);
				} else {
					playerState = PlayerState.IDLE;
					anim.SetTrigger(HashIDs.hashID.IDLE);
				}

				cb4 = false;
			break;
		}
	}

	/// <summary>
	/// Called by Hit, so a hit always breaks the combo.
	/// </summary>
	public void ResetCombo() {
		cb1 = cb2 = cb3 = cb4 = false;
	}
	private void EnableCollider() {
		box2D.enabled = true;
	}
	private void DisableCollider() {
		box2D.enabled = false;
	}

	public void EnableStrikeHit() {
		isStrikeHit = true;
	}

	public void DisableStrikeHit() {
		isStrikeHit = false;
	}

	public void ToAttackState() {
		playerState = PlayerState.ATK1;
		anim.ResetTrigger(HashIDs.hashID.IDLE);
		anim.SetTrigger(HashIDs.hashID.ATK1);
	}

	public void ToJumpState() {
		playerState = PlayerState.JUMP;
	}

	#endregion
	/// <summary>
	/// The state stays EMPTY, with no horizontal motion in Update, until the ToJumpState animation
	/// event switches it to JUMP.
	/// </summary>
	void Jump() {
		anim.SetTrigger(HashIDs.hashID.JUMP);
		playerState = PlayerState.EMPTY;
		soundManager.MakePlayerSound(PlayerState.JUMP);
	}

	private void EnableHit() {
		playerHit.SetActive(true);
	}
	#region Get Damage
	/// <summary>
	/// Integer arithmetic truncates. Example: damage 15 gives 7, 10, 15 and 22 for hits 1 to 4.
	/// </summary>
	private void GetDamageHit1() {
		alternativeDamage = damage / 2;
	}

	private void GetDamageHit2() {
		alternativeDamage = damage * 7 / 10;
	}

	private void GetDamageHit3() {
		alternativeDamage = damage;
	}

	private void GetDamageHit4() {
		alternativeDamage = damage * 3 / 2;
	}

	private void GetDamageSkill() {
		alternativeDamage = damage;
	}
	#endregion

	private void EnableHitStrike() {
		isStrikeHit = true;
		strikeHit.SetActive(true);
	}

	private void DisableHit() {
	}

	/// <summary>
	/// Flips the sign of x and keeps its size. z is forced to 1.
	/// </summary>
	private void TurnLeftOrRight(bool left) {
		
		if(left) {
			if(trans.localScale.x > 0) {
				trans.localScale = new Vector3(-trans.localScale.x, trans.localScale.y, 1);
			}
		} else {
			if(trans.localScale.x < 0) {
				trans.localScale = new Vector3(-trans.localScale.x, trans.localScale.y, 1);
			}
		}
	}

	private void ToIdleState() {
		playerState = PlayerState.IDLE;
		anim.SetTrigger(HashIDs.hashID.IDLE);
	}

	/// <summary>
	/// Landing works like the end of an attack: a held direction resumes walking, and otherwise the
	/// hero goes idle. The step sound plays in both cases.
	/// </summary>
	private void JumpToIdleState() {
		if(rightDowned) {
			TurnLeftOrRight(false);
			playerState = PlayerState.MOVE;
			anim.SetTrigger(HashIDs.hashID.MOVE);
		} else if(leftDowned) {
			TurnLeftOrRight(true);
			playerState = PlayerState.MOVE;
			anim.SetTrigger(HashIDs.hashID.MOVE);
		} else {
			playerState = PlayerState.IDLE;
			anim.SetTrigger(HashIDs.hashID.IDLE);
		}
		MakeStepSound();
	}

	private void ToEmptyState() {
		playerState = PlayerState.EMPTY;
	}

	/// Boosts and EXP EVENTS
	public void TriggerBonus(Bonus obj, int bonusValue, int durationTime) {

		switch(obj) {
			case Bonus.COIN:
				GameController.instance.gameData.TotalCoin += bonusValue;
				soundManager.MakeGotPackCoinSound();
			break;

			case Bonus.EXP:
				heroStaff.CurrentExp += bonusValue;
				CurrentExp += bonusValue;
				// The check uses the cached levelExp, which only changes once the level-up
				// coroutine has finished, after several fixed-update steps, so no second level-up
				// starts meanwhile. The bar is filled right away from heroStaff's own LevelExp.
				if(!levelingUp && heroStaff.CurrentExp >= levelExp) {
					StartCoroutine(EditStaffOnLevelUp());
				}
				playerExpBar.fillAmount = (float) heroStaff.CurrentExp / heroStaff.LevelExp;
			break;

			case Bonus.HEALTH:
				// Percentage of max health, in integers. Example: bonusValue 20 and MaxHeath 500
				// heal 100.
				int bonus = bonusValue * playerHealth.MaxHeath / 100;
				playerHealth.ChangingHealth(bonus);
				soundManager.MakeGotItemSound();
			break;

			default:
				StartCoroutine(PowerUp(obj, bonusValue, durationTime));
			break;
		}
	}

	/// <summary>
	/// Applies the level-up at once, with no coroutine and no health refill. CurrentExp is reset to
	/// 0 here, but heroStaff.CurrentExp is left to heroStaff.EditStaffOnLevelUp. While the level-up
	/// coroutine runs, the exp is only added.
	/// </summary>
	public void BonusExp(int bonusValue) {
			heroStaff.CurrentExp += bonusValue;
			CurrentExp += bonusValue;
			if(!levelingUp && heroStaff.CurrentExp >= levelExp) {
				CurrentExp = 0;
				heroStaff.EditStaffOnLevelUp();
				levelExp = heroStaff.LevelExp;
				textLevel.text = heroStaff.Level.ToString();
				GameController.instance.textLevelWin.text = "Lv. " + textLevel.text;
				GameController.instance.imageLevelUp.SetActive(true);
			}
			playerExpBar.fillAmount = (float) heroStaff.CurrentExp / heroStaff.LevelExp;
	}

	/// <summary>
	/// Timed boost from a pickup. Each case adds a value, waits duration seconds, then subtracts
	/// the same stored value. The stored value is a single field per type, so a second pickup of
	/// the same type while one is active overwrites it, and only the latest amount is removed
	/// twice. The speed boost, whose amount the cap can cut, removes its own amount instead.
	/// </summary>
	IEnumerator PowerUp(Bonus obj, int bonusFactor, int duration) {
		soundManager.MakeGotItemSound();
		groupPowerUpIconManager.ShowEffectTimer(obj, duration);

		switch(obj) {
			case Bonus.DAMAGE:
				bonusDamage = true;
				// The amount added comes from heroStaff.Damage, not from bonusFactor, so with base
				// damage 40 the damage becomes 80 for the duration.
				bonusDamageValue = heroStaff.Damage;
				Damage += bonusDamageValue;
				damageBoost.SetActive(true);
				yield return new WaitForSeconds(duration);
				bonusDamage = false;
				Damage -= bonusDamageValue;
			break;

			case Bonus.ARMOR:
				bonusArmor = true;
				bonusArmorValue = heroStaff.Armor;
				playerHealth.Armor += bonusArmorValue;
				armorBoost.SetActive(true);
				yield return new WaitForSeconds(duration);
				bonusArmor = false;
				playerHealth.Armor -= bonusArmorValue;
			break;

			case Bonus.SPEED:
				bonusSpeed = true;
				// The speed bonus is a percentage of the base speed. Example: bonusFactor 50 and
				// heroStaff.MoveSpeed 4 give 2. When the cap of 7 cuts the gain, bonusSpeedValue
				// keeps only the part added, which the later subtraction takes back.
				bonusSpeedValue = bonusFactor * heroStaff.MoveSpeed / 100f;
				if(MoveSpeed + bonusSpeedValue > 7) {
					bonusSpeedValue = 7 - MoveSpeed;
				}
				MoveSpeed += bonusSpeedValue;
				float speedAdded = bonusSpeedValue;
				speedBoost.SetActive(true);
				yield return new WaitForSeconds(duration);
				bonusSpeed = false;
				MoveSpeed -= speedAdded;
			break;

			case Bonus.CRIT:
				bonusCrit = true;
				bonusCritValue = heroStaff.CritChance;
				CritChance += bonusCritValue;
				critBoost.SetActive(true);
				yield return new WaitForSeconds(duration);
				bonusCrit = false;
				CritChance -= bonusCritValue;
			break;
		}
	}

	/// Private Methods
	void GetStaffData() {
		Damage = heroStaff.Damage;
		MoveSpeed = heroStaff.MoveSpeed;
		CritChance = heroStaff.CritChance;

		levelExp = heroStaff.LevelExp;
		CurrentExp = heroStaff.CurrentExp;

		textLevel.text = heroStaff.Level.ToString();
		playerExpBar.fillAmount = (float) heroStaff.CurrentExp / heroStaff.LevelExp;
		
		// Runs after the stats are copied, so those assignments cannot overwrite anything this
		// call changes.
		GetComponent<GetBoughtPowers>().GetPowerUpOnStart();
	}

	/// <summary>
	/// For unlocked skills, the cover image stops taking raycasts and so no longer catches taps
	/// meant for the button under it.
	/// </summary>
	void SetActiveControlButton() {
		if(heroStaff.LevelSkill1 > 0) {
			skill1DelayCover.raycastTarget = false;
		}

		if(heroStaff.LevelSkill2 > 0) {
			skill2DelayCover.raycastTarget = false;
		}

		if(heroStaff.LevelSkill3 > 0) {
			skill3DelayCover.raycastTarget = false;
		}

		if(heroStaff.LevelSkill4 > 0) {
			skill4DelayCover.raycastTarget = false;
		}
	}

	/// <summary>
	/// Maps ArmorSetLevel 0 to 5 to a skin name. For any other value the skin is left as it is.
	/// Reset makes the new initial skin take effect.
	/// </summary>
	void SetArmorSuit() {
		SkeletonAnimator skeleAnim = GetComponent<SkeletonAnimator>();

		switch(heroStaff.ArmorSetLevel) {
			case 0:
				skeleAnim.initialSkinName = "basic";
			break;

			case 1:
				skeleAnim.initialSkinName = "A1";
			break;

			case 2:
				skeleAnim.initialSkinName = "A2";
			break;

			case 3:
				skeleAnim.initialSkinName = "A3";
			break;

			case 4:
				skeleAnim.initialSkinName = "A4";
			break;

			case 5:
				skeleAnim.initialSkinName = "A5";
			break;
		}

		skeleAnim.Reset();

		// spriteHead needs an entry for every ArmorSetLevel that can occur, because it is indexed
		// by that value directly.
		imageHead.sprite = spriteHead[heroStaff.ArmorSetLevel];
		imageHead.SetNativeSize();
	}

	/// <summary>
	/// Spreads the level-up over five fixed-update waits. levelingUp is cleared only after levelExp
	/// and CurrentExp have been read back from heroStaff. Health is refilled to its maximum
	/// afterwards.
	/// </summary>
	IEnumerator EditStaffOnLevelUp() {
		levelingUp = true;
		imageLevelUp.SetActive(true);
		levelUpEvent.Invoke();
		yield return new WaitForFixedUpdate();

		heroStaff.EditStaffOnLevelUp();

		yield return new WaitForFixedUpdate();
		levelExp = heroStaff.LevelExp;
		CurrentExp = heroStaff.CurrentExp;
		levelingUp = false;

		yield return new WaitForFixedUpdate();
		textLevel.text = heroStaff.Level.ToString();
		playerExpBar.fillAmount = (float) heroStaff.CurrentExp / heroStaff.LevelExp;

		yield return new WaitForFixedUpdate();
		// Refills health to its maximum on each level-up through this path. BonusExp does not do
		// this.
		playerHealth.CurrentHealth = playerHealth.MaxHeath;
		textLevel.text = heroStaff.Level.ToString();

		yield return new WaitForFixedUpdate();
		GameController.instance.textLevelWin.text = "Lv. " + heroStaff.Level;
	}

	/// <summary>
	/// Only from IDLE or MOVE. The button is locked, and its cover tweens from 1 to 0 over
	/// Skill1Delay seconds and then unlocks it. Example: a delay of 5 shows the text 5, 4, 3, 2, 1,
	/// 0 and then clears it.
	/// </summary>
	public void EventTriggerSkill1() {
		if(playerState != PlayerState.IDLE && playerState != PlayerState.MOVE) {
			return;
		}

		ResetAllAnimationTrigger();
		anim.SetTrigger(HashIDs.hashID.SKILL1);
		playerState = PlayerState.SKILL1;

		imageSkill1.raycastTarget = false;
		float duration = heroStaff.Skill1Delay;
		// The getter always returns 1, so the tween starts from a full cover even if the cover is
		// partly drained.
		DOTween.To(() => 1f, x => skill1DelayCover.fillAmount = x, 0f, duration).OnComplete(FinishFillCover1);

		StartCoroutine(ShowSkillTextCooldown(1, duration));
	}

	void FinishFillCover1() {
		imageSkill1.raycastTarget = true;
	}

	/// <summary>
	/// Pairs with DisableSkill1. Both use heroStaff.Skill1Damage, so damage returns to its earlier
	/// value only if both run.
	/// </summary>
	private void GetSkill1Damage() {
		damage += heroStaff.Skill1Damage;
		isStrikeHit = true;
		alternativeDamage = damage;
	}

	private void EnableSkill1() {
		skill1Obj.SetActive(true);
		GameplayEffectManager.instance.Vibrate();
		StartCoroutine(shakeCam.Shake());
		soundManager.MakePlayerSound(PlayerState.SKILL1);
	}

	private void DisableSkill1() {
		damage -= heroStaff.Skill1Damage;
		isStrikeHit = false;
	}

	private void MakeSkill1ASound() {
		soundManager.MakeSkill1ASound();
	}

	private void MakeSkill2BSound() {
		soundManager.MakePlayerSound(PlayerState.SKILL1);
	}

	public void EventTriggerSkill2() {
		if(playerState != PlayerState.IDLE && playerState != PlayerState.MOVE) {
			return;
		}

		// The skill 2 effect copies the hero's position and facing before the animation starts.
		skill2Obj.localScale = trans.localScale;
		skill2Obj.localPosition = trans.localPosition;

		ResetAllAnimationTrigger();
		anim.SetTrigger(HashIDs.hashID.SKILL2);
		playerState = PlayerState.SKILL2;

		imageSkill2.raycastTarget = false;
		float duration = heroStaff.Skill2Delay;
		DOTween.To(() => 1f, x => skill2DelayCover.fillAmount = x, 0f, duration).OnComplete(FinishFillCover2);
		soundManager.MakePlayerSound(PlayerState.SKILL2);

		StartCoroutine(ShowSkillTextCooldown(2, duration));
	}

	void FillSkill2DelayCover(float value) {
		skill2DelayCover.fillAmount = value;
	}

	void FinishFillCover2() {
		imageSkill2.raycastTarget = true;
	}

	private void GetSkill2Damage() {
		damage += heroStaff.Skill2Damage;
		isStrikeHit = true;
		alternativeDamage = damage;
	}

	private void EnableSkill2() {
		skill2Obj.gameObject.SetActive(true);
	}

	private void DisableSkill2() {
		damage -= heroStaff.Skill2Damage;
		isStrikeHit = false;
	}

	public void EventTriggerSkill3() {
		if(playerState != PlayerState.IDLE && playerState != PlayerState.MOVE) {
			return;
		}

		isStrikeHit = false;
		skill3Obj.gameObject.SetActive(true);

		// Places the effect one unit behind the hero, times the scale. Example: x 3 facing right
		// at scale 1 gives 2. At a Pala scale of 1.3 it gives 1.7.
		skill3Obj.localPosition = new Vector3(trans.localPosition.x - trans.localScale.x * 1, trans.localPosition.y, trans.localPosition.z);
		skill3Obj.localScale = trans.localScale;

		ResetAllAnimationTrigger();
		anim.SetTrigger(HashIDs.hashID.SKILL3);
		playerState = PlayerState.SKILL3;
		soundManager.MakePlayerSound(PlayerState.SKILL3);

		imageSkill3.raycastTarget = false;
		float duration = heroStaff.Skill3Delay;
		DOTween.To(() => 1f, x => skill3DelayCover.fillAmount = x, 0f, duration).OnComplete(FinishFillCover3);

		StartCoroutine(ShowSkillTextCooldown(3, duration));
	}
	void FillSkill3DelayCover(float value) {
		skill3DelayCover.fillAmount = value;
	}

	void FinishFillCover3() {
		imageSkill3.raycastTarget = true;
	}

	/// <summary>
	/// Raises damage without touching isStrikeHit. EventTriggerSkill3 has already set that flag to
	/// false.
	/// </summary>
	private void EnableSkill3() {
		damage += heroStaff.Skill3Damage;
		alternativeDamage = damage;
	}

	private void DisableSkill3() {
		damage -= heroStaff.Skill3Damage;
		isStrikeHit = false;
	}

	public void EventTriggerSkill4() {
		if(playerState != PlayerState.IDLE && playerState != PlayerState.MOVE) {
			return;
		}

		ResetAllAnimationTrigger();
		anim.SetTrigger(HashIDs.hashID.SKILL4);
		playerState = PlayerState.SKILL4;

		EnablePala();

		imageSkill4.raycastTarget = false;
		float duration = heroStaff.Skill4Delay;
		DOTween.To(() => 1f, x => skill4DelayCover.fillAmount = x, 0f, duration).OnComplete(FinishFillCover4);

		StartCoroutine(ShowSkillTextCooldown(4, duration));
	}

	void FillSkill4DelayCover(float value) {
		skill4DelayCover.fillAmount = value;
	}

	void FinishFillCover4() {
		imageSkill4.raycastTarget = true;
	}

	/// <summary>
	/// Grows the hero to 1.3 × his size over one second, keeping his facing, and adds the skill 4
	/// stats. The speed gain is capped so the total is at most 7. Example: moveSpeed 5 and
	/// Skill4Speed 3 store a gain of 2 and give 7.
	/// </summary>
	void EnablePala() {
		float direct = trans.localScale.x;
		
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.3f * direct, "y", 1.3f, "time", 1f));
		damage += heroStaff.Skill4Damage;
		playerHealth.Armor += heroStaff.Skill4Armor;
		speedBonusByPala = heroStaff.Skill4Speed;
		if(moveSpeed + speedBonusByPala > 7) {
			speedBonusByPala = 7 - moveSpeed;
			moveSpeed = 7;
		} else {
			moveSpeed += speedBonusByPala;
		}
		
		critChance += heroStaff.Skill4Crit;
		// Invoke finds DisablePala by its name in a string, so renaming that method stops the
		// reversal.
		Invoke("DisablePala", 15);
	}

	/// <summary>
	/// Scales back to ±1 using the current facing, then subtracts the skill 4 values and the capped
	/// speed gain.
	/// </summary>
	void DisablePala() {
		float direct = trans.localScale.x;
		iTween.ScaleTo(gameObject, iTween.Hash("x", direct > 0 ? 1f : -1f, "y", 1f, "time", 0.5f));
		damage -= heroStaff.Skill4Damage;
		playerHealth.Armor -= heroStaff.Skill4Armor;
		moveSpeed -= speedBonusByPala;
		critChance -= heroStaff.Skill4Crit;

		TransformToNormalSkin();
	}
	
	private void TransformToUltimateSkin() {
		SkeletonAnimator skeleAnim = GetComponent<SkeletonAnimator>();
		skeleAnim.initialSkinName = "ulti";
		skeleAnim.Reset();
	}

	private void MakeHeroTransformSound() {
		soundManager.MakeHeroTransformSound();
	}

	private void TransformToNormalSkin() {
		SkeletonAnimator skeleAnim = GetComponent<SkeletonAnimator>();

		switch(heroStaff.ArmorSetLevel) {
			case 0:
				skeleAnim.initialSkinName = "basic";
			break;

			case 1:
				skeleAnim.initialSkinName = "A1";
			break;

			case 2:
				skeleAnim.initialSkinName = "A2";
			break;

			case 3:
				skeleAnim.initialSkinName = "A3";
			break;

			case 4:
				skeleAnim.initialSkinName = "A4";
			break;

			case 5:
				skeleAnim.initialSkinName = "A5";
			break;
		}

		skeleAnim.Reset();
	}

	void CanAttackOnJump() {
		canAttackOnJump = true;
	}

	void CannotAttackOnJump() {
		canAttackOnJump = false;
	}

	void MakeStepSound() {
		soundManager.MakePlayerSound(PlayerState.MOVE);
	}

	/// <summary>
	/// skill is 1-based and the array is 0-based. Example: skill 3 writes to textSkillCooldown[2].
	/// The displayed number drops by 1 each second.
	/// </summary>
	IEnumerator ShowSkillTextCooldown(int skill, float duration) {
		textSkillCooldown[skill - 1].text = duration.ToString();
		while(duration > 0) {
			yield return new WaitForSeconds(1);
			duration -= 1;
			textSkillCooldown[skill - 1].text = duration.ToString();
		}

		textSkillCooldown[skill - 1].text = string.Empty;
	}

	void StopMovingOnKnockOff() {
		playerState = PlayerState.EMPTY;
	}

	/// <summary>
	/// Flips the hero so that he faces away from rotateX, then enters KNOCKOFF. In that state
	/// Update slides him toward rotateX.
	/// </summary>
	public void PushedOff(int rotateX) {
		ResetAllAnimationTrigger();
		// Nếu đang quay mặt về phía trước mà bị đẩy thì quay đầu lại
		
		if((trans.localScale.x > 0 && rotateX > 0) || (trans.localScale.x < 0 && rotateX < 0)) {
			trans.localScale = new Vector3(-trans.localScale.x, trans.localScale.y, trans.localScale.z);
		}
		playerState = PlayerState.KNOCKOFF;
		anim.SetTrigger(HashIDs.hashID.KNOCKOFF);
	}

	/// <summary>
	/// Drops the static handle and the bonus subscription.
	/// </summary>
	void OnDestroy() {
		instance = null;
		BonusSomething.bonus -= TriggerBonus;
	}

	private void MakeAttack1Sound() {
		soundManager.MakePlayerSound(PlayerState.ATK1);
	}

	private void MakeAttack2Sound() {
		soundManager.MakePlayerSound(PlayerState.ATK2);
	}

	private void MakeAttack3Sound() {
		soundManager.MakePlayerSound(PlayerState.ATK3);
	}

	private void MakeAttack4Sound() {
		soundManager.MakePlayerSound(PlayerState.ATK4);
	}

	/// <summary>
	/// When the boss appears (false), the state becomes EMPTY and controls are blocked. When combat
	/// starts (true), the state returns to IDLE and controls are unlocked.
	/// </summary>
	private void BossAppear(bool startCombat) {

		if(!startCombat) {
			playerState = PlayerState.EMPTY;
			// A y scale other than 1, as during Pala, skips the IDLE trigger.
			if(trans.localScale.y == 1) {
			anim.SetTrigger(HashIDs.hashID.IDLE);
			}
			blockControllerEvent.Invoke();
		} else {
			playerState = PlayerState.IDLE;
			unlockControllerEvent.Invoke();
		}
		
	}
}
