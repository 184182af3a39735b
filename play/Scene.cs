// The game's scene, made in code: Unity scenes are not written, so this does what Unity's scene loading
// does. One active GameObject for each scene component, every serialized reference filled with a blank
// object or widget, arrays sized as the scripts index them, prefabs with the components the scripts read
// from their clones, the inspector values the scripts need, the data tables and the save components.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Scene building runs in stages. First one singleton is made per script type, then every
/// singleton's empty references are filled. After that come the tables and the hand-wired extras,
/// and last Engine.Load and a first frame. The three static maps are cleared at the start of each
/// Load, so a second Load does not reuse objects from the first.
/// </summary>
public static class Scene
{
    // Classes that live only on prefabs, or on nothing: not put in the scene.
    static readonly HashSet<string> NotInScene = new HashSet<string> {
        "MonsterUI", "AvatarGiftOpen", "AdventureGift", "AdventureExitBtn", "HDMob02", "EnterGoblinState",
        "TouchBonusGet", "SlLocalize", "SaveComponent", "UIData", "MapMoving" };

    // Array sizes: "Class" for every array of the class, "Class.field" for one field.
    static readonly Dictionary<string, int> Sizes = new Dictionary<string, int> {
        ["TapItemBase"] = 22, ["TapItemList"] = 22, ["TapItemSkill"] = 22, ["TapitemLearnShow"] = 22, ["TapItemShowCanBuy"] = 22,
        ["TapItemDiaLearn"] = 3,
        ["WorkerItemBase"] = 14, ["WorkerItemList"] = 14, ["WorkerItemSkill"] = 14, ["WorkerItemPopUp"] = 14,
        ["WorkerLearnShow"] = 14, ["WorkerShowAni"] = 14, ["WorkerShowCanBuy"] = 14,
        ["SkillBase"] = 5, ["GameTapDirtBtn"] = 10, ["GameRecord"] = 22, ["EventTotal"] = 3, ["TimeBonus"] = 6,
        ["CubeBase"] = 7, ["CubeBuy"] = 7, ["CubeShowCanBuy"] = 7, ["CubeUpgrade"] = 7, ["CubeChange"] = 7,
        ["AvatarBase"] = 6, ["AvatarActive"] = 6, ["AvatarBuy"] = 6, ["AvatarGiftBox"] = 6, ["AvatarShowCanBuy"] = 6, ["AvatarUpgrade"] = 6,
        ["ArtifactBase"] = 8, ["ArtifactGet"] = 8, ["ArtifactGet._obj_get_effect"] = 5, ["ArtifactEnchant"] = 8,
        ["ArtifactUpgrade"] = 8, ["ArtifactShowCanBuy"] = 8,
        ["AchieveBase"] = 30, ["AchieveAction._touch_count"] = 5, ["AchieveAction._infinity_dungeon"] = 5,
        ["AchieveAction._tap_level"] = 9, ["AchieveAction._worker_level"] = 8, ["AchieveAction._stage_count"] = 3,
        ["AdventureBase"] = 2, ["AdventureBase._obj_back_ground"] = 6, ["AdventureBase._gate_lock"] = 17, ["AdventureBase._gate_unlock"] = 17,
        ["AdventureGift"] = 3, ["AdventureShowCanEnter"] = 3, ["ShowBuyDirt"] = 3, ["PopupMenuManager"] = 6,
        ["WorkerActiveSkill"] = 28, ["WorkerActiveSkill._obj_time_skill_effect"] = 4,
        ["AvatarGiftOpen"] = 2, ["AvatarGiftOpen._get_ment"] = 3,
        ["SlLoadXml"] = 0,
    };

    // Fields whose objects are prefabs: cloned by the scripts, never in the scene themselves.
    static readonly HashSet<string> Prefabs = new HashSet<string> {
        "AchieveBase._obj_pop", "AdventureDungeonEnter._obj_enter_effect", "AdventureDungeonEnter._obj_exit_effect",
        "AdventureDungeonEnter._result_Btn", "AdventureDungeonEnter._result_pop", "AdventureDungeonEnter._get_soul",
        "AdventureDungeonEnter._get_soul_ment", "AdventureDungeonEnter._kill_effect", "AdventureDungeonEnter._obj_monster_ui",
        "AdventureDungeonEnter._obj_monster_Boss_ui", "AdventureDungeonEnter._obj_monster_Boss_ment",
        "AdventureDungeonEnter._obj_monster_Boss_time", "ArtifactDiafind._get_ment", "ArtifactDiafind._effect",
        "ArtifactDiafind._get_effect", "ArtifactEnchant._effect", "ArtifactGet._obj_get_effect", "ArtifactUpgrade._effect",
        "AvatarActive._effect", "AvatarBuy._effect", "AvatarGiftBox._obj_gift_box", "AvatarGiftOpen._get_effect",
        "AvatarGiftOpen._get_ment", "AvatarGiftOpen._effect", "AvatarUpgrade._effect", "CubeBuy._effect", "CubeChange._effect",
        "CubeUpgrade._effect", "EffectCri._obj_sprite_cri_effect", "EnterGoblin._goblin_back", "EnterGoblinState._obj_win_effect",
        "EnterGoblinState._obj_effect", "EventTotal._label_get_dia_effect", "EventTotal._sun_energy", "EventTotal._get_dia_effect",
        "GameTapDirtBtn._get_dirt_count_label_pop", "GameTapDirtBtn._get_cri_dirt_count_label_pop", "CubeBase._obj_drop_cube",
        "GameTapDirtBtn._fly_dirt_coin", "HD._hd01_pop", "HD._hd02_pop", "HD._hd02_shield", "PopupExtention._effect",
        "QuestBase._mark_new", "QuestBase._mark_complete", "SkillBase._obj_start_ui", "TouchBonus._obj_touch_gift",
        "TouchBonusGet._obj_get_dia", "TouchBonusGet._obj_get_dirt", "TouchBonusGet._obj_label",
        "WorkerActiveSkill._obj_use_skill_pop_up", "WorkerActiveSkill._obj_use_skill_effect", "WorkerActiveSkill._obj_time_skill_effect",
    };

    // The components a prefab carries besides the blank object.
    static readonly Dictionary<string, Type[]> PrefabParts = new Dictionary<string, Type[]> {
        ["GameTapDirtBtn._get_dirt_count_label_pop"] = new[] { typeof(UILabel), typeof(TweenPosition) },
        ["GameTapDirtBtn._get_cri_dirt_count_label_pop"] = new[] { typeof(UILabel), typeof(TweenPosition) },
        ["CubeBase._obj_drop_cube"] = new[] { typeof(TweenPosition) },
        ["AvatarGiftBox._obj_gift_box"] = new[] { typeof(TweenPosition), typeof(AvatarGiftOpen) },
        ["AdventureDungeonEnter._obj_monster_ui"] = new[] { typeof(MonsterUI) },
        ["AdventureDungeonEnter._obj_monster_Boss_ui"] = new[] { typeof(MonsterUI) },
        ["AdventureDungeonEnter._result_pop"] = new[] { typeof(AdventureGift) },
        ["AdventureDungeonEnter._result_Btn"] = new[] { typeof(AdventureExitBtn) },
        ["EnterGoblin._goblin_back"] = new[] { typeof(EnterGoblinState) },
        ["HD._hd02_shield"] = new[] { typeof(HDMob02) },
        ["TouchBonus._obj_touch_gift"] = new[] { typeof(TouchBonusGet) },
    };

    // A label that the scripts write just before they clone a prefab is that prefab's own label.
    static readonly Dictionary<string, string> LabelOfPrefab = new Dictionary<string, string> {
        ["AchieveBase._label_pop"] = "AchieveBase._obj_pop",
        ["AdventureDungeonEnter._label_get_soul_ment"] = "AdventureDungeonEnter._get_soul_ment",
        ["AdventureDungeonEnter._label_boss_ment"] = "AdventureDungeonEnter._obj_monster_Boss_ment",
        ["AdventureDungeonEnter._sprite_boss_sprite"] = "AdventureDungeonEnter._obj_monster_Boss_ment",
        ["AdventureDungeonEnter._reward_count"] = "AdventureDungeonEnter._result_pop",
        ["TouchBonusGet._label_get_ment"] = "TouchBonusGet._obj_label",
    };

    // Objects that must carry a component the scripts read from them.
    static readonly Dictionary<string, Type[]> Parts = new Dictionary<string, Type[]> {
        ["WorkerActiveSkill._obj_tween_target"] = new[] { typeof(UIPlayTween) },
    };

    // Popups, and views of what the player does not have yet: hidden until the scripts show them
    // ("Class.field" for every element of an array, "Class.field[i]" for one).
    static readonly string[] Hidden = {
        "PopupPublicMsg._pop", "PopupMenuManager._pop_menu", "AdventureDungeonEnter._obj_unactive_continue_btn",
        "CubeBuy._open_pop", "AvatarBuy._open_pop", "ArtifactGet._obj_unlock", "AdventureBase._gate_unlock",
        "AchieveBase._take_btn", "AchieveBase._get_complete", "TapItemSkill._skill_icon_0", "TapitemLearnShow._obj_not_learn[0]",
        "TapitemLearnShow._obj_can_learn[10]", "TapitemLearnShow._obj_can_learn[11]", "TapitemLearnShow._obj_can_learn[13]",
        "TapitemLearnShow._obj_can_learn[17]", "TapitemLearnShow._obj_can_learn[18]", "TimeBonus._obj_mark",
        "TimeBonus._obj_btn" };

    // Inspector values the scripts need to be other than 0.
    static readonly Dictionary<string, object> Values = new Dictionary<string, object> {
        ["EnterGoblinState._hp"] = 50, ["EnterGoblinState._stay_time"] = 15f,
        ["SkillFeverTime._invok_target_count"] = 100, ["SkillFeverTime._fever_dmg_percent"] = 100,
        ["SkillWorkerTime._invok_target_count"] = 100, ["SkillBase._skill_time"] = new float[] { 20f, 20f, 20f, 20f, 20f },
        ["EventTotal._touch_count_target"] = 100, ["EventTotal._sun_event_count_target"] = 99,
        ["ShowBuyDirt._price"] = 10, ["AdventureBuyKey._key_buy_price"] = 10,
        ["AdventureSword._have_sword"] = 5, ["AdventureSword._have_sword_Max"] = 5, ["AdventureSword._sword_fill_time_target"] = 600f,
        ["EnterGoblin._enter_time"] = 60f, ["AvatarMent._ment_time"] = 8f,
        ["TimeBonus._time_target"] = new float[] { 300f, 600f, 1200f, 1800f, 3600f, 7200f },
        ["TimeBonus._get_dia_count"] = new int[] { 1, 2, 3, 5, 10, 20 },
        ["QuestBase._quest_cool_time"] = 300f, ["QuestBase._quest_cool_time_target"] = 300f,
        ["ShowUnityADS._cool_time"] = 300f, ["ShowUnityADS._cool_time_target"] = 300f,
        ["MC2UserInfo._tap_base_critical_percent"] = 500, ["MC2UserInfo._tap_critical_dmg_percent"] = 150,
        ["TapItemDiaLearn._13_price"] = 100, ["TapItemDiaLearn._17_price"] = 200, ["TapItemDiaLearn._18_price"] = 300,
        ["AchieveAction._touch_count"] = new int[] { 100, 1000, 5000, 10000, 50000 },
        ["AchieveAction._infinity_dungeon"] = new int[] { 10, 20, 30, 50, 100 },
        ["AchieveAction._tap_level"] = new int[] { 10, 20, 30, 40, 50, 60, 70, 80, 90 },
        ["AchieveAction._worker_level"] = new int[] { 10, 20, 30, 40, 50, 60, 70, 80 },
        ["AchieveAction._stage_count"] = new int[] { 5, 10, 15 },
        ["ArtifactGet._arti01_val"] = 30, ["ArtifactGet._arti02_val_target"] = 1000, ["ArtifactGet._arti03_val_target"] = 10,
        ["ArtifactGet._arti04_val_target"] = 100, ["ArtifactGet._arti05_val_target"] = 10,
    };

    /// <summary>
    /// A field of one of these types gets a new blank child object carrying that component. None of
    /// these types is ever made as a singleton of its own.
    /// </summary>
    static readonly HashSet<Type> Widgets = new HashSet<Type> {
        typeof(UIWidget), typeof(UILabel), typeof(UISprite), typeof(UISlider), typeof(UIPanel), typeof(UIScrollView),
        typeof(UIInput), typeof(UIButton), typeof(UIPlayTween), typeof(TweenPosition) };

    /// <summary>
    /// Holds the object last made for each "Class.field" key. For an array this is its last
    /// element. LabelOfPrefab looks prefabs up here so that their labels can be placed inside them.
    /// </summary>
    static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
    /// <summary>
    /// Holds prefab objects and everything made under them. A child of any of these is also made
    /// through Engine.Prefab, so a whole prefab stays out of the scene.
    /// </summary>
    static readonly HashSet<GameObject> offScene = new HashSet<GameObject>();
    /// <summary>
    /// Holds the one component made for each script type. A field typed as a script type is given
    /// this instance instead of a new object.
    /// </summary>
    static readonly Dictionary<Type, Component> singletons = new Dictionary<Type, Component>();

    /// <summary>Makes the scene, awakes it and runs its first frame (every Start).</summary>
    public static void Load(string tablesDir)
    {
        Engine.NewScene();
        made.Clear(); singletons.Clear(); offScene.Clear();
        // Kept are public, non-abstract MonoBehaviours in the global namespace, minus NotInScene
        // and the widget types. SlLoadXml sorts first and the rest follow by ordinal name, so
        // objects are made in the same order on every run.
        Type[] types = typeof(GameManager).Assembly.GetTypes()
            .Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && t.Namespace == null && !t.IsAbstract && t.IsPublic
                && !NotInScene.Contains(t.Name) && !Widgets.Contains(t))
            .OrderBy(t => t == typeof(SlLoadXml) ? 0 : 1).ThenBy(t => t.Name, StringComparer.Ordinal).ToArray();
        // Every singleton exists before any is filled, so Fillable and Make can hand out any
        // script type whatever the order.
        foreach (Type t in types) singletons[t] = new GameObject(t.Name).AddComponent(t);
        // Each component's empty fields are filled with new children placed under that component's
        // own object.
        foreach (Component c in singletons.Values.ToArray()) Fill(c, c.gameObject);

        var xml = (SlLoadXml)singletons[typeof(SlLoadXml)];
        // Every .xml file in the tables folder, sorted by ordinal name, becomes a TextAsset named
        // after the file without its extension. This is set after Fill, so it replaces whatever
        // Fill left in xmlList.
        xml.xmlList = Directory.GetFiles(tablesDir, "*.xml").OrderBy(f => f, StringComparer.Ordinal)
            .Select(f => new TextAsset(File.ReadAllText(f)) { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
        ((MySave)singletons[typeof(MySave)])._saveComps = singletons.Values.OfType<SaveComponent>().ToArray();

        // The dirt button is a loose object whose click calls GameTapDirtBtn.TapGetDirtBtn.
        // GameTapDirtBtn.Instance finds the singleton made above, and the button is then handed to
        // AvatarBase.
        var dirt = new GameObject("DirtButton");
        dirt.AddComponent<UIButton>().onClick.Add(GameTapDirtBtn.Instance.TapGetDirtBtn);
        ((AvatarBase)singletons[typeof(AvatarBase)])._dirt_btn = dirt;

        // SlLocalize is in NotInScene, so this caption, a child of MC2UserInfo with its own label,
        // is the only SlLocalize in the scene.
        var caption = new GameObject("DiamondCaption");
        caption.transform.parent = singletons[typeof(MC2UserInfo)].transform;
        caption.AddComponent<UILabel>();
        caption.AddComponent<SlLocalize>().key = 15029;

        // The EG_ScrollReset singleton's own object is given a scroll view and a panel, on the
        // same object as the script.
        var scroll = singletons[typeof(EG_ScrollReset)].gameObject;
        scroll.AddComponent<UIScrollView>();
        scroll.AddComponent<UIPanel>();

        // All wiring must be done before Engine.Load, since Awake code reads these fields.
        // GameManager.Awake, for one, loads the save into them.
        Engine.Load();
        Engine.Frame();
    }

    // Fills the serialized fields of a component that are still empty.
    static void Fill(Component c, GameObject home)
    {
        // The walk goes from the concrete type up to, but not including, MonoBehaviour.
        // DeclaredOnly visits each field once. Within each type, prefab fields come first, so
        // `made` already holds a prefab when a label listed in LabelOfPrefab is made.
        for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != null; t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .OrderBy(f => Prefabs.Contains(c.GetType().Name + "." + f.Name) ? 0 : 1))
            {
                // Only fields Unity would serialize are filled: public ones, or ones marked
                // SerializeField.
                if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                string key = c.GetType().Name + "." + f.Name;
                // A Values entry is set even over an existing value. Arrays are cloned so that no
                // component shares the table's copy: "SkillBase._skill_time" gets its own five
                // 20s.
                if (Values.TryGetValue(key, out object v)) { f.SetValue(c, v is Array a ? a.Clone() : v); continue; }
                // A field already set, by an initializer or an earlier step, is kept.
                if (f.GetValue(c) != null) continue;
                Type ft = f.FieldType;
                if (ft.IsArray && (ft.GetElementType().IsPrimitive || Fillable(ft.GetElementType())))
                {
                    // The size is looked up by "Class.field" first, then "Class", then defaults to
                    // 1. So ArtifactGet._obj_get_effect has 5 elements though other ArtifactGet
                    // arrays have 8.
                    int n = Sizes.TryGetValue(key, out int s) ? s : Sizes.TryGetValue(c.GetType().Name, out s) ? s : 1;
                    Array arr = Array.CreateInstance(ft.GetElementType(), n);
                    // Primitive arrays stay all zeros. Each object element is named "field[i]",
                    // such as "_obj_can_learn[10]", which is the form Hidden matches.
                    if (!ft.GetElementType().IsPrimitive)
                        for (int i = 0; i < n; i++) arr.SetValue(Make(ft.GetElementType(), key, f.Name + "[" + i + "]", home), i);
                    f.SetValue(c, arr);
                }
                else if (ft == typeof(string[])) f.SetValue(c, new string[0]);
                else if (Fillable(ft)) f.SetValue(c, Make(ft, key, f.Name, home));
            }
    }

    /// <summary>
    /// These are the field types this builder can supply. Numbers, strings and any other type are
    /// left at their defaults by Fill.
    /// </summary>
    static bool Fillable(Type t)
    {
        return t == typeof(GameObject) || t == typeof(Transform) || Widgets.Contains(t) || singletons.ContainsKey(t);
    }

    /// <summary>
    /// Builds what one field or array element gets. Here name is the field name or "field[i]", and
    /// key is always "Class.field" for the whole field.
    /// </summary>
    static object Make(Type type, string key, string name, GameObject home)
    {
        // A script-typed field gets the shared singleton, with no new object and no hiding.
        if (singletons.TryGetValue(type, out Component single)) return single;
        GameObject go;
        // A prefab is made off-scene, and its PrefabParts components are added and filled with the
        // prefab as their home. Their own fields then hang under the prefab, and its clones carry
        // them too.
        if (Prefabs.Contains(key))
        {
            go = Engine.Prefab(name);
            offScene.Add(go);
            if (PrefabParts.TryGetValue(key, out Type[] parts))
                foreach (Type p in parts) Fill(go.AddComponent(p), go);
        }
        else
        {
            // A label listed in LabelOfPrefab is placed under its prefab once that prefab is made,
            // so the scripts' writes before cloning land on the object they clone.
            if (LabelOfPrefab.TryGetValue(key, out string prefab) && made.TryGetValue(prefab, out GameObject pf)) home = pf;
            // A child of an off-scene object is made and marked off-scene too, so nested parts
            // stay out of the scene.
            go = offScene.Contains(home) ? Engine.Prefab(name) : new GameObject(name);
            if (offScene.Contains(home)) offScene.Add(go);
            go.transform.parent = home.transform;
            // A Parts entry adds its components now, so the GetComponent below finds them and does
            // not add a second copy.
            if (Parts.TryGetValue(key, out Type[] parts))
                foreach (Type p in parts) go.AddComponent(p);
        }
        // The test string is "Class." plus name, checked against each Hidden entry as a prefix.
        // "TapitemLearnShow._obj_can_learn[10]" hides one element, while
        // "AdventureBase._gate_unlock" matches every "_gate_unlock[i]".
        if (Hidden.Any((key.Remove(key.IndexOf('.') + 1) + name).StartsWith)) go.SetActive(false);
        // For an array key, each element overwrites the last, so only the final element stays
        // recorded.
        made[key] = go;
        if (type == typeof(GameObject)) return go;
        if (type == typeof(Transform)) return go.transform;
        // A widget already on the object, such as one added through Parts, is reused. Otherwise
        // one is added.
        return go.GetComponent(type) ?? go.AddComponent(type);
    }
}
