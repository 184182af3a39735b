/*
 * Runs timed active skills for fourteen workers. Each WorkerNNSkill01 method adds Time.deltaTime
 * to one or two skill timers. When a timer reaches its entry in _skill_cool_time, the method sets
 * _skill_state to the skill's slot, shows a popup through UseSkillPop and shows the damage label
 * and effect through the matching WkNNSkMMActive method. It then applies the worker's attack times
 * a fixed multiplier, either to MC2UserInfo._have_dirt or to the current monster's HP, depending
 * on AdventureBase._state. A worker's first skill uses slot 2 × item index and its second skill
 * uses the next slot; that slot indexes cool times, labels, effects and the 10000 + slot
 * configuration keys read by LoadCooltime and UseSkillPop. _skill_state carries the slot from the
 * worker method into UseSkillPop, which resets it to 99. Damage labels use letter suffixes that
 * step by a factor of 100, from "A" above 100 up to "I" above 10^18.
 */
using UnityEngine;

/// <summary>
/// A scene component reached through the static Instance property. The worker methods and the
/// display methods share no parameters: they talk through _skill_state, the timer and cool-time
/// arrays, and the inspector-assigned labels and prefabs, so the order of calls inside each firing
/// block matters.
/// </summary>
public class WorkerActiveSkill : MonoBehaviour {
    /// <summary>
    /// Cool time in seconds for each skill slot, compared against summed frame times. Worker 3
    /// (item 2) reads slots 4 and 5. Worker14Skill01 reads slot 27, so the array needs at least 28
    /// entries or that method throws IndexOutOfRangeException. Its Length also bounds the lookup
    /// loop in UseSkillPop and the loading loop in LoadCooltime.
    /// </summary>
    public float[] _skill_cool_time;
    /// <summary>
    /// Seconds gathered toward each worker's first skill. The worker methods index it by the even
    /// slot number of that worker. A firing skill sets its entry back to 0.
    /// </summary>
    public float[] _skill_time_check01;
    /// <summary>
    /// Seconds gathered toward each worker's second skill. It is indexed by the even slot number,
    /// while the cool time it is tested against sits at number + 1. For example, worker 2's second
    /// skill counts in _skill_time_check02[2] and is compared with _skill_cool_time[3]. It only
    /// advances while the worker's learn state is 11.
    /// </summary>
    public float[] _skill_time_check02;

    /// <summary>
    /// Cached result of the scene search done by the Instance getter; it stays null until Instance
    /// is first read and an object is found.
    /// </summary>
    private static WorkerActiveSkill _instance;

    /// <summary>
    /// Lazily resolves the component on first access and caches it. If no active WorkerActiveSkill
    /// is in the loaded scenes, the getter returns null and searches again on every access, so
    /// chained calls such as Instance._skill_cool_time then throw NullReferenceException.
    /// </summary>
    public static WorkerActiveSkill Instance {
        get {
            if (_instance == null) {
                // FindObjectOfType returns one active object of the type. LoadCooltime and
                // UseSkillPop reach their arrays through Instance rather than this, so with
                // several such components they read and write the one the search returned.
                _instance = FindObjectOfType(typeof(WorkerActiveSkill)) as WorkerActiveSkill;
            }

            // Returns the cached object, or null when the search found nothing.
            return _instance;
        }
    }

    // Use this for initialization
    void Start()
    {
      
    }
     
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Prefab of the use-skill popup. UseSkillPop clones it under _obj_parents on every skill
    /// firing, and each clone is destroyed two seconds later unless a newer firing clears it first.
    /// </summary>
    public GameObject _obj_use_skill_pop_up;

    /// <summary>
    /// Effect prefabs indexed by skill slot. The Active method for slot s clones entry s under
    /// _obj_effect_parents, and Wk14Sk02Active reads index 27, so 28 entries are needed.
    /// </summary>
    public GameObject[] _obj_use_skill_effect;
    /// <summary>
    /// Extra effects cloned only by the Active methods of the hunt-time skills. Index 0 is used by
    /// Wk04Sk01 and Wk08Sk01, 1 by Wk13Sk01, 2 by Wk04Sk02, and 3 by Wk08Sk02 and Wk13Sk02.
    /// </summary>
    public GameObject[] _obj_time_skill_effect;
    /// <summary>
    /// Slot of the skill whose popup UseSkillPop should show. The worker methods set it right
    /// before each UseSkillPop call, and UseSkillPop puts it back to 99 at the end. 99 matches no
    /// index of a cool-time array shorter than 100 entries, so a popup shown at 99 keeps whatever
    /// text and sprite were set last.
    /// </summary>
    public int _skill_state = 99;

    /// <summary>
    /// Damage labels indexed by skill slot. The Active method for slot s writes the formatted
    /// damage into entry s, so the array needs 28 entries for slots 0 to 27.
    /// </summary>
    public UILabel[] _obj_skill_damage_label;
    /// <summary>
    /// Container for the use-skill popup. UseSkillPop removes every child before adding a new
    /// popup, so right after each call the new popup is its only child.
    /// </summary>
    public GameObject _obj_parents;
    /// <summary>
    /// Parent for the skill effects. Nothing in this class empties it; each effect leaves through
    /// its own two-second timed Destroy, so effects from skills that fire close together overlap.
    /// </summary>
    public GameObject _obj_effect_parents;

    /// <summary>
    /// Text of the popup message. UseSkillPop sets it from the "UseMent" configuration entry for
    /// the current slot before cloning the popup.
    /// </summary>
    public UILabel _label_use_skill_ment;
    /// <summary>
    /// Sprite of the popup. UseSkillPop sets its spriteName from the "Sprite" configuration entry
    /// for the current slot.
    /// </summary>
    public UISprite _sprite_use_skill;

    /// <summary>
    /// Object whose UIPlayTween every Active method and PlayTween play forward. It must carry that
    /// component: GetComponent returns null otherwise, and the following Play call throws.
    /// </summary>
    public GameObject _obj_tween_target;

    // ============================== worker skill =========================
    public void Worker01Skill01()
    {
        // Skill slot of worker 1's first skill. The second skill uses number + 1. Both timer
        // arrays are indexed by number itself, and the same value goes into _skill_state.
        int number = 0;
        // Index into WorkerItemBase._skill_learn_state and WorkerItemList._item_current_atk. In
        // every worker method it is half of number, here 0 and 0.
        int item_num = 0;
        // A learn state of 10 advances and fires only the first skill. A state of 11 runs the
        // block further down, which advances both skills. Any other value advances no timer and
        // fires nothing, but the dirt text refresh at the end of the method still runs.
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            // Each call adds one frame's deltaTime, so the timer counts real seconds only when
            // this method runs once per frame. Two calls in one frame double the rate.
            _skill_time_check01[number] += Time.deltaTime;
            // Fires once the gathered time reaches the cool time. If the cool time is 0, for
            // example because LoadCooltime has not run and the array still holds zeros, the skill
            // fires on every call.
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                // Must come before UseSkillPop, which reads _skill_state to pick the popup text
                // and sprite for slot 0 and then resets it to 99.
                _skill_state = 0;
                // Clears any older popup and spawns the popup for slot 0. It leaves timers and
                // damage untouched.
                UseSkillPop();
                // Writes the damage label and spawns the effect. It recomputes the damage from the
                // same attack entry rather than receiving skill_damage, so its ×2 must stay equal
                // to the multiplier below for the shown and applied amounts to agree.
                Wk01Sk01Active();
                // Reset to zero rather than reduced by the cool time, so any overshoot is dropped.
                // With a 5-second cool time and a sum of 5.012 on the firing frame, the next
                // firing again needs a full 5 seconds, so real intervals run slightly longer than
                // the cool time at low frame rates.
                _skill_time_check01[number] = 0;
                // Attack of item 0 times 2. An attack of 1000 applies 2000.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 2;

                // AdventureBase._state chooses the target: 0 credits _have_dirt, 1 damages the
                // current monster. With any other value the timer is still reset and the popup and
                // effect still play, but the damage is applied nowhere.
                if (AdventureBase.Instance._state == 0)
                {
                    // Plain addition with no cap in this method. SetHaveMaxDirt follows at once,
                    // and again at the end of the method.
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    // Called right after the change to _have_dirt. On a frame where a skill fires
                    // in state 0, this method calls it twice.
                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    // HP is reduced without a floor here. A monster with 1500 HP hit for 2000 ends
                    // at -500 before the slider refresh.
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    // Redraws the HP slider from the changed _monster_hp.
                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        // A separate if rather than else if. With learn state 11 this block repeats the
        // first-skill logic unchanged and adds the second skill's timer.
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            // Both timers advance in the same call. Resetting one after it fires leaves the
            // other's progress intact.
            _skill_time_check01[number] += Time.deltaTime;
            // Only this state-11 block advances the second timer. While the learn state is 10, its
            // value stays where it was.
            _skill_time_check02[number] += Time.deltaTime;

            // The state-11 first skill matches the state-10 branch: same slot 0, same ×2 and same
            // targets.
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 0;
                UseSkillPop();
                Wk01Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 2;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            // Second skill, tested against the cool time in slot number + 1. Both skills can fire
            // in one call; then UseSkillPop runs twice, and the second call destroys the first
            // popup, so only the second skill's popup stays. Both labels are still written and
            // both amounts applied.
            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                // Slot 1, the second skill of worker 1, for the popup lookup.
                _skill_state = 1;
                UseSkillPop();
                Wk01Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 0 times 26. An attack of 1000 applies 26000.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 26;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        // Runs on every call, fired or not, so the dirt text is rebuilt every time a worker method
        // runs, even with no learned skill.
        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        // Also unconditional, after any SetHaveMaxDirt calls made inside the branches.
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker02Skill01()
    {
        // Worker 2 uses slot 2 for its first skill and slot 3 for its second. Like every worker
        // method, number is twice item_num.
        int number = 2;
        // Item 1 supplies the learn state and the attack value.
        int item_num = 1;
        // Same structure as Worker01Skill01; only the slot, the item and the multipliers (×2 and
        // ×40) differ.
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            // Advances the first-skill timer at index 2 only while the learn state is 10.
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 2;
                UseSkillPop();
                Wk02Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 2;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        // With state 11, both timers at index 2 advance and either skill can fire.
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 2;
                UseSkillPop();
                Wk02Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 2;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            // The second skill's time stays in _skill_time_check02[2] but is tested against
            // _skill_cool_time[3].
            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                // Slot 3, the second skill of worker 2, passed to UseSkillPop.
                _skill_state = 3;
                UseSkillPop();
                Wk02Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 1 times 40, matching Wk02Sk02Active. An attack of 3000 applies
                // 120000, which label 3 shows as "12.0 B".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 40;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker03Skill01()
    {
        // Worker 3 uses slots 4 and 5; item 2 supplies the learn state and attack.
        int number = 4;
        // Index 2 into the learn-state and attack arrays.
        int item_num = 2;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 4;
                UseSkillPop();
                Wk03Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 2 times 3. An attack of 35 applies 105, which label 4 shows as
                // "1.0 A" because the decimal digit is truncated.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 3;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            // State-11 copy of the first skill, with the same slot 4 and ×3.
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 4;
                UseSkillPop();
                Wk03Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 3;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 5;
                UseSkillPop();
                Wk03Sk02Active();
                _skill_time_check02[number] = 0;
                // Times 26, the same factor as worker 1's second skill but applied to item 2's
                // attack. An attack of 250 applies 6500.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 26;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker04Skill01()
    {
        // Worker 4 uses slots 6 and 7 with item 3. Unlike most workers, its skills in adventure
        // state 1 also add hunt time and redraw the hunt-time slider.
        int number = 6;
        // Index 3 into the learn-state and attack arrays.
        int item_num = 3;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 6;
                UseSkillPop();
                Wk04Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 3 times 4, matching Wk04Sk01Active.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 4;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    // Monster damage comes first; the hunt-time change and both slider redraws
                    // follow in the same block.
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The first skill adds 2 to hunt time and the second adds 6. This happens only
                    // in adventure state 1; in state 0 the skills just credit dirt.
                    AdventureMonsterEnter.Instance._hunt_time += 2;
                    // The slider shows hunt time as a share of its target. With both held as
                    // floating-point values of 12 after the increment and 30, it moves to 0.4.
                    // _currMonster must be set whenever the adventure state is 1, or this line
                    // throws.
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    // The HP slider is redrawn after the hunt-time slider, both on the firing
                    // frame.
                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 6;
                UseSkillPop();
                Wk04Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 4;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The state-11 path applies the same +2 hunt time for the first skill as the
                    // state-10 path.
                    AdventureMonsterEnter.Instance._hunt_time += 2;
                    // Same ratio redraw as in the state-10 branch.
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 7;
                UseSkillPop();
                Wk04Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 3 times 35. An attack of 300000 applies 10,500,000.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 35;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The second skill adds 6, three times the first skill's 2.
                    AdventureMonsterEnter.Instance._hunt_time += 6;
                    // Recomputes the slider ratio after the +6, so it reflects the new hunt time
                    // on the same frame.
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker05Skill01()
    {
        // Worker 5 uses slots 8 and 9 with item 4, and its skills change only dirt or HP.
        int number = 8;
        // Index 4 into the learn-state and attack arrays.
        int item_num = 4;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 8;
                UseSkillPop();
                Wk05Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 4 times 6. An attack of 20 applies 120, shown as "1.2 A".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 6;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 8;
                UseSkillPop();
                Wk05Sk01Active();
                _skill_time_check01[number] = 0;
                // State-11 first skill, identical to the state-10 case with ×6.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 6;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 9;
                UseSkillPop();
                Wk05Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 4 times 37. An attack of 1000 applies 37000, shown on label 9 as
                // "3.7 B".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 37;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker06Skill01()
    {
        // Worker 6 uses slots 10 and 11 with item 5.
        int number = 10;
        // Index 5 into the learn-state and attack arrays.
        int item_num = 5;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 10;
                UseSkillPop();
                Wk06Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 5 times 3. An attack of 4,000,000 applies 12,000,000, shown as
                // "12.0 C".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 3;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 10;
                UseSkillPop();
                Wk06Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 3;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 11;
                UseSkillPop();
                Wk06Sk02Active();
                _skill_time_check02[number] = 0;
                // Times 68, the largest multiplier among the 28 skills. An attack of 10 applies
                // 680, shown as "6.8 A".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 68;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker07Skill01()
    {
        // Worker 7 uses slots 12 and 13 with item 6.
        int number = 12;
        // Index 6 into the learn-state and attack arrays.
        int item_num = 6;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 12;
                UseSkillPop();
                Wk07Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 6 times 5. An attack of 19 applies 95, which stays below the 100
                // threshold and is shown raw as "95".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 5;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 12;
                UseSkillPop();
                Wk07Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 5;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 13;
                UseSkillPop();
                Wk07Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 6 times 20. An attack of 6,000,000 applies 120,000,000, shown as
                // "1.2 D".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 20;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker08Skill01()
    {
        // Worker 8 uses slots 14 and 15 with item 7. Like worker 4, in adventure state 1 it also
        // adds hunt time: 2 for the first skill and 8 for the second.
        int number = 14;
        // Index 7 into the learn-state and attack arrays.
        int item_num = 7;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 14;
                UseSkillPop();
                Wk08Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 7 times 3. An attack of 1000 applies 3000.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 3;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // Adds 2 hunt time, the same amount as worker 4's first skill.
                    AdventureMonsterEnter.Instance._hunt_time += 2;
                    // Redraws the hunt-time slider as the ratio of hunt time to its target, which
                    // needs _currMonster to be set.
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 14;
                UseSkillPop();
                Wk08Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 3;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The state-11 first skill also adds 2.
                    AdventureMonsterEnter.Instance._hunt_time += 2;
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 15;
                UseSkillPop();
                Wk08Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 7 times 38. An attack of 1000 applies 38000.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 38;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The second skill adds 8 hunt time, the largest increment in this class, also
                    // used by worker 13's second skill.
                    AdventureMonsterEnter.Instance._hunt_time += 8;
                    // Recomputes the ratio after the +8 so the slider matches the new value.
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker09Skill01()
    {
        // Worker 9 uses slots 16 and 17 with item 8.
        int number = 16;
        // Index 8 into the learn-state and attack arrays.
        int item_num = 8;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 16;
                UseSkillPop();
                Wk09Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 8 times 5. An attack of 2001 applies 10005, shown as "1.0 B".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 5;
                // Writes the product and a fixed text to the Unity console each time this skill
                // fires with learn state 10. The state-11 path does not log.
                Debug.Log(WorkerItemList.Instance._item_current_atk[item_num] * 5);
                Debug.Log("golden");

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 16;
                UseSkillPop();
                Wk09Sk01Active();
                _skill_time_check01[number] = 0;
                // State-11 first skill with the same ×5 but without the console output.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 5;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 17;
                UseSkillPop();
                Wk09Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 8 times 23. An attack of 100 applies 2300.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 23;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker10Skill01()
    {
        // Worker 10 uses slots 18 and 19 with item 9.
        int number = 18;
        // Index 9 into the learn-state and attack arrays.
        int item_num = 9;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 18;
                UseSkillPop();
                Wk10Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 9 times 7. An attack of 100 applies 700, shown as "7.0 A".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 7;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 18;
                UseSkillPop();
                Wk10Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 7;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 19;
                UseSkillPop();
                Wk10Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 9 times 21. An attack of 1,000,000 applies 21,000,000, shown as
                // "21.0 C".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 21;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker11Skill01()
    {
        // Worker 11 uses slots 20 and 21 with item 10.
        int number = 20;
        // Index 10 into the learn-state and attack arrays.
        int item_num = 10;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 20;
                UseSkillPop();
                Wk11Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 10 times 8. An attack of 125 applies 1000, shown as "10.0 A".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 8;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 20;
                UseSkillPop();
                Wk11Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 8;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 21;
                UseSkillPop();
                Wk11Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 10 times 38, the same factor as worker 8's second skill. An
                // attack of 50 applies 1900.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 38;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker12Skill01()
    {
        // Worker 12 uses slots 22 and 23 with item 11.
        int number = 22;
        // Index 11 into the learn-state and attack arrays.
        int item_num = 11;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 22;
                UseSkillPop();
                Wk12Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 11 times 10. An attack of 10 applies exactly 100, which the label
                // shows raw because the "A" step needs more than 100.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 10;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 22;
                UseSkillPop();
                Wk12Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 10;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 23;
                UseSkillPop();
                Wk12Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 11 times 32. An attack of 10^9 applies 3.2 × 10^10, shown as "3.2
                // E".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 32;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker13Skill01()
    {
        // Worker 13 uses slots 24 and 25 with item 12. In adventure state 1 it also adds hunt
        // time: 4 for the first skill and 8 for the second.
        int number = 24;
        // Index 12 into the learn-state and attack arrays.
        int item_num = 12;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 24;
                UseSkillPop();
                Wk13Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 12 times 6. An attack of 500 applies 3000.
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 6;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // Adds 4 hunt time, twice what the first skills of workers 4 and 8 add.
                    AdventureMonsterEnter.Instance._hunt_time += 4;
                    // Redraws the hunt-time slider from the new total. With 16 after the increment
                    // and a target of 40, both floating-point, it shows 0.4.
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 24;
                UseSkillPop();
                Wk13Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 6;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The state-11 first skill also adds 4.
                    AdventureMonsterEnter.Instance._hunt_time += 4;
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 25;
                UseSkillPop();
                Wk13Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 12 times 26. An attack of 4000 applies 104000, shown on label 25
                // as "10.4 B".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 26;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;
                    // The second skill adds 8, then the next line redraws the ratio.
                    AdventureMonsterEnter.Instance._hunt_time += 8;
                    AdventureMonsterEnter.Instance._currMonster._slider_hunt_time.value = AdventureMonsterEnter.Instance._hunt_time / AdventureMonsterEnter.Instance._hunt_time_target;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }
    public void Worker14Skill01()
    {
        // Worker 14 uses slots 26 and 27, the highest slots, with item 13. The cool-time, label
        // and effect arrays all need 28 entries for this method and its Active methods.
        int number = 26;
        // Index 13 into the learn-state and attack arrays.
        int item_num = 13;
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 10)
        {
            _skill_time_check01[number] += Time.deltaTime;
            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 26;
                UseSkillPop();
                Wk14Sk01Active();
                _skill_time_check01[number] = 0;
                // Attack of item 13 times 13. An attack of 1000 applies 13000, shown as "1.3 B".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 13;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }
        if (WorkerItemBase.Instance._skill_learn_state[item_num] == 11)
        {
            _skill_time_check01[number] += Time.deltaTime;
            _skill_time_check02[number] += Time.deltaTime;

            if (_skill_time_check01[number] >= _skill_cool_time[number])
            {
                _skill_state = 26;
                UseSkillPop();
                Wk14Sk01Active();
                _skill_time_check01[number] = 0;
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 13;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }


            if (_skill_time_check02[number] >= _skill_cool_time[number + 1])
            {
                _skill_state = 27;
                UseSkillPop();
                Wk14Sk02Active();
                _skill_time_check02[number] = 0;
                // Attack of item 13 times 29. An attack of 100 applies 2900, shown as "29.0 A".
                long skill_damage = WorkerItemList.Instance._item_current_atk[item_num] * 29;

                if (AdventureBase.Instance._state == 0)
                {
                    MC2UserInfo.Instance._have_dirt += skill_damage;

                    GameTapDirtBtn.Instance.SetHaveMaxDirt();
                }
                else if (AdventureBase.Instance._state == 1)
                {
                    AdventureMonsterEnter.Instance._monster_hp -= skill_damage;

                    AdventureMonsterTap.Instance.MonsterHpSlider();
                }
            }
        }

        // As in every worker method, the dirt text and the max-dirt refresh run whether or not a
        // skill fired.
        MC2UserInfo.Instance.ChangeNumToStringHaveDirt();
        GameTapDirtBtn.Instance.SetHaveMaxDirt();
    }

    /// <summary>
    /// Fills the cool times from the configuration manager. It must run before the worker methods
    /// for skills to fire at the configured intervals; until then each slot keeps its inspector
    /// value, and a zero makes that skill fire on every call.
    /// </summary>
    public void LoadCooltime()
    {
        // Iterates over Instance's array, which is this component only when the singleton search
        // found it. The array length comes from the inspector and is not changed here, so
        // configuration entries past the last index are never read.
        for(int i = 0; i < Instance._skill_cool_time.Length; i++)
        {
            // Key 10000 + slot: slot 0 reads 10000 and slot 27 reads 10027. UseSkillPop uses the
            // same keys for its text and sprite, so each slot's cool time, message and sprite
            // share one id.
            Instance._skill_cool_time[i] = SlXmlMgr.Instance.GetFloat("WorkerSkill", "CoolTime", 10000 +i);
        }
    }

    /// <summary>
    /// Shows the popup for the slot in _skill_state. In order, it removes the previous popup, looks
    /// up the message and sprite for that slot, spawns a new popup for two seconds and resets
    /// _skill_state to 99. Callers must set _skill_state just before calling it.
    /// </summary>
    public void UseSkillPop()
    {
        // Loops until the container is empty. Destroy only takes effect at the end of the frame,
        // so each child is detached first; without that, childCount would not drop and the loop
        // would never end.
        while (0  < _obj_parents.transform.childCount)
        {
            // Always takes child 0, because detaching it shifts the remaining children down.
            Transform tr = _obj_parents.transform.GetChild(0);
            // Detaching drops childCount at once, so the loop can end this frame.
            tr.parent = null;
            // Schedules the detached object for destruction at the end of the frame.
            Destroy(tr.gameObject);
        }

        // Linear search for the slot. When _skill_state is between 0 and Length - 1, exactly one
        // iteration matches; at 99 or any other out-of-range value none does, and the popup keeps
        // the previous text and sprite.
        for (int i = 0; i < Instance._skill_cool_time.Length; i++)
        {
            // Only the matching slot's entries are read from configuration.
            if (_skill_state == i)
            {
                // Message for the slot under key 10000 + slot; slot 5 reads 10005.
                _label_use_skill_ment.text = SlXmlMgr.Instance.GetText("WorkerSkill", "UseMent", 10000 + i);
                // Sprite name for the same key, assigned as a string on the sprite.
                _sprite_use_skill.spriteName = SlXmlMgr.Instance.GetString("WorkerSkill", "Sprite",10000 + i);
            }
        }

        // Clones the popup prefab at the scene root before it is moved under the container.
        GameObject temp = Instantiate(_obj_use_skill_pop_up) as GameObject;
        // Saves the prefab's scale. Assigning Transform.parent keeps the world scale, which
        // changes localScale under a scaled parent, so the saved value is put back two lines
        // later.
        Vector3 this_scale = temp.transform.localScale;
        // Reparents under the container that the next UseSkillPop call will clear.
        temp.transform.parent = _obj_parents.transform;
        // Centres the popup on the container.
        temp.transform.localPosition = new Vector3(0, 0, 0);
        // Restores the prefab's own local scale after reparenting.
        temp.transform.localScale = this_scale;
        // Destroyed after two seconds. If another skill fires sooner, the clearing loop removes it
        // earlier.
        Destroy(temp, 2f);

        // Back to the resting value, so the next popup needs a fresh _skill_state to show new
        // text.
        _skill_state = 99;
    }

    /// <summary>
    /// Shows worker 1's first skill for slot 0: it formats the damage into label 0, spawns effect 0
    /// for two seconds and plays the tween. It changes neither dirt nor HP; Worker01Skill01 applies
    /// the damage after calling this.
    /// </summary>
    public void Wk01Sk01Active()
    {
        // Zero only until the next line overwrites it.
        long skill_damage = 0;
        // Same attack entry and ×2 that Worker01Skill01 applies right after this call, so both
        // values agree. If the product overflows, C#'s default unchecked arithmetic wraps it to a
        // negative number, which fails every threshold test and is shown raw.
        skill_damage = WorkerItemList.Instance._item_current_atk[0] * 2;
        // Label for slot 0.
        UILabel target_label = _obj_skill_damage_label[0];
        // Factor between consecutive suffix thresholds; each letter covers two more decimal
        // digits.
        long unit_label = 100;
        // Threshold of the first suffix, "A".
        long base_num = 100;
        // The thresholds grow by 100 each: label_5 = 10^4, label_6 = 10^6, up to label_12 = 10^18,
        // which still fits in a long (maximum about 9.22 × 10^18).
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;
        
        // Raw text by default. It stays for any value of 100 or less, including zero and negative
        // values: 100 shows "100" and 0 shows "0".
        target_label.text = skill_damage.ToString();
        
        // Strict greater-than: exactly 100 stays raw, while 101 becomes "1.0 A". Each nested test
        // that passes overwrites the text, so the deepest passing step decides the final text.
        if (skill_damage > base_num)
        {
            // Whole part is the value divided by 100, and one decimal digit is the tens digit of
            // the remainder, truncated rather than rounded: 199 gives "1.9 A" and 2000 gives "20.0
            // A". "B" starts only above 10^4, so exactly 10000 reads "100.0 A".
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            // Next step above 10^4.
            if (skill_damage > label_5)
            {
                // Divides by 10^4 and takes the decimal digit from the remainder divided by 1000:
                // 26000 gives "2.6 B".
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    // Divides by 10^6 with the decimal from the remainder divided by 10^5:
                    // 10,400,000 gives "10.4 C".
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        // Divides by 10^8 with the decimal from the remainder divided by 10^7:
                        // 120,000,000 gives "1.2 D".
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            // Divides by 10^10 with the decimal from the remainder divided by
                            // 10^9: 3.2 × 10^10 gives "3.2 E".
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                // Divides by 10^12; the divisor literal exceeds the int range, so
                                // C# types it as long.
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    // Divides by 10^14 with the decimal from the remainder divided
                                    // by 10^13.
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        // Divides by 10^16 with the decimal from the remainder
                                        // divided by 10^15.
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            // Last step, above 10^18. The largest long gives "9.2
                                            // I", so no further suffix is reachable.
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Effect prefab for slot 0, cloned at the scene root and then moved under the effect
        // parent.
        GameObject temp = Instantiate(_obj_use_skill_effect[0]) as GameObject;
        // Keeps the prefab's scale, since the next line's reparenting preserves world scale
        // instead.
        Vector3 this_scale = temp.transform.localScale;
        // The effect parent is never cleared here, so this clone can overlap effects from other
        // skills.
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        // Destroyed after two seconds regardless of other skills.
        Destroy(temp, 2f);

        // Looked up on every call, with no cached reference.
        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        // Plays the tween forward, the same call PlayTween makes.
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 1's second skill for slot 1 with label 1 and effect 1. Called from the state-11
    /// block of Worker01Skill01 when the second timer fires.
    /// </summary>
    public void Wk01Sk02Active()
    {
        long skill_damage = 0;
        // atk * 26
        skill_damage = WorkerItemList.Instance._item_current_atk[0] * 26;
        // Label for slot 1.
        UILabel target_label = _obj_skill_damage_label[1];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        // With an attack of 1000 the value is 26000, which passes the 10^4 test and reads "2.6 B".
        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Effect prefab for slot 1, spawned for two seconds.
        GameObject temp = Instantiate(_obj_use_skill_effect[1]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);
        
        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 2's first skill for slot 2 with label 2 and effect 2.
    /// </summary>
    public void Wk02Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 1 times 2. An attack of 5000 gives exactly 10000, which fails the strict
        // 10^4 test and reads "100.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[1] * 2;
        // Label for slot 2.
        UILabel target_label = _obj_skill_damage_label[2];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Effect prefab for slot 2.
        GameObject temp = Instantiate(_obj_use_skill_effect[2]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 2's second skill for slot 3 with label 3 and effect 3.
    /// </summary>
    public void Wk02Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 1 times 40. An attack of 3000 gives 120000: 120000 / 10^4 = 12 and the
        // remainder 0 gives the decimal, so "12.0 B".
        skill_damage = WorkerItemList.Instance._item_current_atk[1] * 40;
        // Label for slot 3.
        UILabel target_label = _obj_skill_damage_label[3];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Effect prefab for slot 3.
        GameObject temp = Instantiate(_obj_use_skill_effect[3]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 3's first skill for slot 4 with label 4 and effect 4.
    /// </summary>
    public void Wk03Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 2 times 3. An attack of 35 gives 105: 105 / 100 = 1 and 5 / 10 truncates
        // to 0, so "1.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[2] * 3;
        // Label for slot 4.
        UILabel target_label = _obj_skill_damage_label[4];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Effect prefab for slot 4.
        GameObject temp = Instantiate(_obj_use_skill_effect[4]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 3's second skill for slot 5 with label 5 and effect 5.
    /// </summary>
    public void Wk03Sk02Active()
    {
        long skill_damage = 0;
        // atk * 26
        skill_damage = WorkerItemList.Instance._item_current_atk[2] * 26;
        // Label for slot 5. An attack of 250 times 26 gives 6500, which stays in the "A" step as
        // "65.0 A".
        UILabel target_label = _obj_skill_damage_label[5];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Effect prefab for slot 5.
        GameObject temp = Instantiate(_obj_use_skill_effect[5]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 6 and effect 6 belong to worker 4's first skill, and time effect 0 is added on top. An
    /// attack of 150 shows 600 here as "6.0 A".
    /// </summary>
    public void Wk04Sk01Active()
    {
        long skill_damage = 0;
        // Also covers large values: an attack of 2,600,000 gives 10,400,000, which passes the 10^6
        // test and reads "10.4 C".
        skill_damage = WorkerItemList.Instance._item_current_atk[3] * 4;
        UILabel target_label = _obj_skill_damage_label[6];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[6]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        // The second clone uses the same parent, local position and two-second life as the first.
        // Wk08Sk01Active spawns the same time effect.
        GameObject temp2 = Instantiate(_obj_time_skill_effect[0]) as GameObject;
        Vector3 this_scale2 = temp2.transform.localScale;
        temp2.transform.parent = _obj_effect_parents.transform;
        temp2.transform.localPosition = new Vector3(0, 0, 0);
        temp2.transform.localScale = this_scale2;
        Destroy(temp2, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 7 and effect 7 belong to worker 4's second skill, with time effect 2 added. An attack
    /// of 150 shows 5250 here as "52.5 A".
    /// </summary>
    public void Wk04Sk02Active()
    {
        long skill_damage = 0;
        // An attack of 300,000 gives 10,500,000: 10,500,000 / 10^6 = 10 and 500,000 / 10^5 = 5, so
        // "10.5 C".
        skill_damage = WorkerItemList.Instance._item_current_atk[3] * 35;
        UILabel target_label = _obj_skill_damage_label[7];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[7]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        // No other Active method in this class spawns time effect 2.
        GameObject temp2 = Instantiate(_obj_time_skill_effect[2]) as GameObject;
        Vector3 this_scale2 = temp2.transform.localScale;
        temp2.transform.parent = _obj_effect_parents.transform;
        temp2.transform.localPosition = new Vector3(0, 0, 0);
        temp2.transform.localScale = this_scale2;
        Destroy(temp2, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 8 and effect 8 belong to worker 5's first skill. An attack of 150 shows 900 here as
    /// "9.0 A".
    /// </summary>
    public void Wk05Sk01Active()
    {
        long skill_damage = 0;
        // An attack of 20 gives 120: 120 / 100 = 1 and 20 / 10 = 2, so "1.2 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[4] * 6;
        UILabel target_label = _obj_skill_damage_label[8];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[8]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 9 and effect 9 belong to worker 5's second skill. An attack of 150 shows 5550 here as
    /// "55.5 A".
    /// </summary>
    public void Wk05Sk02Active()
    {
        long skill_damage = 0;
        // An attack of 1000 gives 37000: 37000 / 10^4 = 3 and 7000 / 1000 = 7, so "3.7 B".
        skill_damage = WorkerItemList.Instance._item_current_atk[4] * 37;
        UILabel target_label = _obj_skill_damage_label[9];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[9]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 10 and effect 10 belong to worker 6's first skill. An attack of 150 shows 450 here as
    /// "4.5 A".
    /// </summary>
    public void Wk06Sk01Active()
    {
        long skill_damage = 0;
        // An attack of 4,000,000 gives 12,000,000, which passes the 10^6 test and reads "12.0 C".
        skill_damage = WorkerItemList.Instance._item_current_atk[5] * 3;
        UILabel target_label = _obj_skill_damage_label[10];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[10]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 11 and effect 11 belong to worker 6's second skill. An attack of 150 shows 10200 here;
    /// that is above 10^4, so the text is "1.0 B".
    /// </summary>
    public void Wk06Sk02Active()
    {
        long skill_damage = 0;
        // A small attack of 10 gives 680, which reads "6.8 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[5] * 68;
        UILabel target_label = _obj_skill_damage_label[11];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[11]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
    /// <summary>
    /// Label 12 and effect 12 belong to worker 7's first skill. An attack of 150 shows 750 here as
    /// "7.5 A".
    /// </summary>
    public void Wk07Sk01Active()
    {
        long skill_damage = 0;
        // An attack of 19 gives 95, which fails the 100 test and stays raw as "95".
        skill_damage = WorkerItemList.Instance._item_current_atk[6] * 5;
        UILabel target_label = _obj_skill_damage_label[12];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[12]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Label 13 and effect 13 belong to worker 7's second skill. An attack of 150 shows 3000 here
    /// as "30.0 A".
    /// </summary>
    public void Wk07Sk02Active()
    {
        long skill_damage = 0;
        // An attack of 6,000,000 gives 120,000,000: 120,000,000 / 10^8 = 1 and 20,000,000 / 10^7 =
        // 2, so "1.2 D".
        skill_damage = WorkerItemList.Instance._item_current_atk[6] * 20;
        UILabel target_label = _obj_skill_damage_label[13];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[13]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
    /// <summary>
    /// Shows worker 8's first skill for slot 14 with label 14 and effect 14, plus time effect 0,
    /// the same time effect Wk04Sk01Active spawns.
    /// </summary>
    public void Wk08Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 7 times 3. An attack of 1000 gives 3000, which reads "30.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[7] * 3;
        UILabel target_label = _obj_skill_damage_label[14];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[14]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        // Time effect 0 under the effect parent, removed after two seconds like the main effect.
        GameObject temp2 = Instantiate(_obj_time_skill_effect[0]) as GameObject;
        Vector3 this_scale2 = temp2.transform.localScale;
        temp2.transform.parent = _obj_effect_parents.transform;
        temp2.transform.localPosition = new Vector3(0, 0, 0);
        temp2.transform.localScale = this_scale2;
        Destroy(temp2, 2f);
        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 8's second skill for slot 15 with label 15 and effect 15, plus time effect 3.
    /// </summary>
    public void Wk08Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 7 times 38. An attack of 1000 gives 38000, which reads "3.8 B".
        skill_damage = WorkerItemList.Instance._item_current_atk[7] * 38;
        UILabel target_label = _obj_skill_damage_label[15];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[15]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        // Time effect 3, also spawned by Wk13Sk02Active.
        GameObject temp2 = Instantiate(_obj_time_skill_effect[3]) as GameObject;
        Vector3 this_scale2 = temp2.transform.localScale;
        temp2.transform.parent = _obj_effect_parents.transform;
        temp2.transform.localPosition = new Vector3(0, 0, 0);
        temp2.transform.localScale = this_scale2;
        Destroy(temp2, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
    /// <summary>
    /// Shows worker 9's first skill for slot 16 with label 16 and effect 16.
    /// </summary>
    public void Wk09Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 8 times 5. An attack of 2001 gives 10005: 10005 / 10^4 = 1 and 5 / 1000 =
        // 0, so "1.0 B".
        skill_damage = WorkerItemList.Instance._item_current_atk[8] * 5;
        UILabel target_label = _obj_skill_damage_label[16];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[16]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 9's second skill for slot 17 with label 17 and effect 17.
    /// </summary>
    public void Wk09Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 8 times 23. An attack of 100 gives 2300, which reads "23.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[8] * 23;
        UILabel target_label = _obj_skill_damage_label[17];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[17]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 10's first skill for slot 18 with label 18 and effect 18.
    /// </summary>
    public void Wk10Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 9 times 7. An attack of 100 gives 700, which reads "7.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[9] * 7;
        UILabel target_label = _obj_skill_damage_label[18];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[18]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
    /// <summary>
    /// Shows worker 10's second skill for slot 19 with label 19 and effect 19.
    /// </summary>
    public void Wk10Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 9 times 21. An attack of 1,000,000 gives 21,000,000, which reads "21.0
        // C".
        skill_damage = WorkerItemList.Instance._item_current_atk[9] * 21;
        UILabel target_label = _obj_skill_damage_label[19];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[19]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 11's first skill for slot 20 with label 20 and effect 20.
    /// </summary>
    public void Wk11Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 10 times 8. An attack of 125 gives 1000, which reads "10.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[10] * 8;
        UILabel target_label = _obj_skill_damage_label[20];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[20]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 11's second skill for slot 21 with label 21 and effect 21.
    /// </summary>
    public void Wk11Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 10 times 38. An attack of 50 gives 1900, which reads "19.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[10] * 38;
        UILabel target_label = _obj_skill_damage_label[21];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[21]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
    /// <summary>
    /// Shows worker 12's first skill for slot 22 with label 22 and effect 22.
    /// </summary>
    public void Wk12Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 11 times 10. An attack of 10 gives exactly 100, which fails the strict
        // test and stays raw as "100".
        skill_damage = WorkerItemList.Instance._item_current_atk[11] * 10;
        UILabel target_label = _obj_skill_damage_label[22];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[22]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 12's second skill for slot 23 with label 23 and effect 23.
    /// </summary>
    public void Wk12Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 11 times 32. An attack of 10^9 gives 3.2 × 10^10: divided by 10^10 that
        // is 3, and the remainder 2 × 10^9 divided by 10^9 is 2, so "3.2 E".
        skill_damage = WorkerItemList.Instance._item_current_atk[11] * 32;
        UILabel target_label = _obj_skill_damage_label[23];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[23]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 13's first skill for slot 24 with label 24 and effect 24, plus time effect 1.
    /// </summary>
    public void Wk13Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 12 times 6. An attack of 500 gives 3000, which reads "30.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[12] * 6;
        UILabel target_label = _obj_skill_damage_label[24];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[24]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        // Time effect 1 is spawned only by this method, with the same two-second life.
        GameObject temp2 = Instantiate(_obj_time_skill_effect[1]) as GameObject;
        Vector3 this_scale2 = temp2.transform.localScale;
        temp2.transform.parent = _obj_effect_parents.transform;
        temp2.transform.localPosition = new Vector3(0, 0, 0);
        temp2.transform.localScale = this_scale2;
        Destroy(temp2, 2f);
        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 13's second skill for slot 25 with label 25 and effect 25, plus time effect 3.
    /// </summary>
    public void Wk13Sk02Active()
    {
        long skill_damage = 0;
        // atk * 26
        skill_damage = WorkerItemList.Instance._item_current_atk[12] * 26;
        // Label for slot 25.
        UILabel target_label = _obj_skill_damage_label[25];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Main effect for slot 25; its timed Destroy is scheduled further down, after the time
        // effect is spawned.
        GameObject temp = Instantiate(_obj_use_skill_effect[25]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;

        // Time effect 3, the same one Wk08Sk02Active spawns.
        GameObject temp2 = Instantiate(_obj_time_skill_effect[3]) as GameObject;
        Vector3 this_scale2 = temp2.transform.localScale;
        temp2.transform.parent = _obj_effect_parents.transform;
        temp2.transform.localPosition = new Vector3(0, 0, 0);
        temp2.transform.localScale = this_scale2;
        Destroy(temp2, 2f);

        // Scheduled in the same call as the time effect's Destroy, so both clones still disappear
        // two seconds after this frame.
        Destroy(temp, 2f);
        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
    /// <summary>
    /// Shows worker 14's first skill for slot 26 with label 26 and effect 26.
    /// </summary>
    public void Wk14Sk01Active()
    {
        long skill_damage = 0;
        // Attack of item 13 times 13. An attack of 1000 gives 13000: 13000 / 10^4 = 1 and 3000 /
        // 1000 = 3, so "1.3 B".
        skill_damage = WorkerItemList.Instance._item_current_atk[13] * 13;
        UILabel target_label = _obj_skill_damage_label[26];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        GameObject temp = Instantiate(_obj_use_skill_effect[26]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);


    }
    /// <summary>
    /// Shows worker 14's second skill for slot 27, the highest slot, with label 27 and effect 27.
    /// </summary>
    public void Wk14Sk02Active()
    {
        long skill_damage = 0;
        // Attack of item 13 times 29. An attack of 100 gives 2900, which reads "29.0 A".
        skill_damage = WorkerItemList.Instance._item_current_atk[13] * 29;
        UILabel target_label = _obj_skill_damage_label[27];
        long unit_label = 100;
        long base_num = 100;
        long label_5 = base_num * unit_label;
        long label_6 = label_5 * unit_label;
        long label_7 = label_6 * unit_label;
        long label_8 = label_7 * unit_label;
        long label_9 = label_8 * unit_label;
        long label_10 = label_9 * unit_label;
        long label_11 = label_10 * unit_label;
        long label_12 = label_11 * unit_label;

        target_label.text = skill_damage.ToString();

        if (skill_damage > base_num)
        {
            target_label.text = (skill_damage / base_num).ToString() + "." + (skill_damage % base_num / 10).ToString() + " A";
            if (skill_damage > label_5)
            {
                target_label.text = (skill_damage / label_5).ToString() + "." + (skill_damage % label_5 / 1000).ToString() + " B";
                if (skill_damage > label_6)
                {
                    target_label.text = (skill_damage / label_6).ToString() + "." + (skill_damage % label_6 / 100000).ToString() + " C";
                    if (skill_damage > label_7)
                    {
                        target_label.text = (skill_damage / label_7).ToString() + "." + (skill_damage % label_7 / 10000000).ToString() + " D";
                        if (skill_damage > label_8)
                        {
                            target_label.text = (skill_damage / label_8).ToString() + "." + (skill_damage % label_8 / 1000000000).ToString() + " E";
                            if (skill_damage > label_9)
                            {
                                target_label.text = (skill_damage / label_9).ToString() + "." + (skill_damage % label_9 / 100000000000).ToString() + " F";
                                if (skill_damage > label_10)
                                {
                                    target_label.text = (skill_damage / label_10).ToString() + "." + (skill_damage % label_10 / 10000000000000).ToString() + " G";
                                    if (skill_damage > label_11)
                                    {
                                        target_label.text = (skill_damage / label_11).ToString() + "." + (skill_damage % label_11 / 1000000000000000).ToString() + " H";
                                        if (skill_damage > label_12)
                                        {
                                            target_label.text = (skill_damage / label_12).ToString() + "." + (skill_damage % label_12 / 100000000000000000).ToString() + " I";
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Index 27 is the last slot, so the effect array needs 28 entries for this line.
        GameObject temp = Instantiate(_obj_use_skill_effect[27]) as GameObject;
        Vector3 this_scale = temp.transform.localScale;
        temp.transform.parent = _obj_effect_parents.transform;
        temp.transform.localPosition = new Vector3(0, 0, 0);
        temp.transform.localScale = this_scale;
        Destroy(temp, 2f);

        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }

    /// <summary>
    /// Plays the shared tween forward without writing a label or spawning an effect; the component
    /// is looked up on each call, as in the Active methods.
    /// </summary>
    public void PlayTween()
    {
        UIPlayTween tw = _obj_tween_target.GetComponent<UIPlayTween>();
        tw.Play(true);
    }
}
