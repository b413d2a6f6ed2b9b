// Example program, Unity's part: builds the scene objects that the scripts in src/ look up, named,
// tagged and wired as the README lists them, then calls every Awake, every Start and, for each
// frame, every Update of the active objects, in creation order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

class Scene
{
    /// <summary>
    /// Every script added through Add, in creation order. Start and Frame walk this list, so Awake,
    /// Start and Update run in the order the objects were built. Components added straight with
    /// AddComponent, such as the TextMeshPro texts and input fields, are not in it, so they get no
    /// messages and no wiring.
    /// </summary>
    readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
    // Inspector values, by the field names that the scripts give them.
    readonly Dictionary<string, object> inspector = new Dictionary<string, object>();
    public Text StmText, SpText;

    public Scene()
    {
        EventSystem.current = Obj("EventSystem").AddComponent<EventSystem>();
        GameObject camera = Obj("Main Camera", null, "MainCamera");
        camera.AddComponent<Camera>();
        // One Cameraturn instance is stored under two field names, so a script that names it
        // either cameraController or cameraturn gets the same component.
        inspector["cameraController"] = inspector["cameraturn"] = Add(camera, typeof(Cameraturn));

        GameObject sea = Obj("Sea");
        inspector["sea"] = sea.transform;
        Terrain[] terrains = new[] { "h", "k", "q" }.Select(n => Obj("Terrain" + n, sea).AddComponent<Terrain>()).ToArray();
        foreach (Terrain terrain in terrains) terrain.gameObject.AddComponent<BoxCollider>();
        // Index i picks its letter from "hkq", so terrains[0], [1] and [2] are stored as terrainh,
        // terraink and terrainq, matching their creation order.
        for (int i = 0; i < 3; i++) inspector["terrain" + "hkq"[i]] = terrains[i];
        inspector["terrains"] = terrains;
        for (int i = 1; i <= 9; i++)
        {
            GameObject tile = Obj("Sea" + i, sea);
            tile.AddComponent<Renderer>();
            inspector["Sea" + i] = tile;
        }

        // Sixteen objects, Dekigoto0 to Dekigoto15, tagged Dek and set 5000 units below the
        // origin. Each has MainText, SubText and TateText children carrying TextMeshPro.
        for (int i = 0; i <= 15; i++)
        {
            GameObject template = Obj("Dekigoto" + i, null, "Dek");
            template.transform.position = new Vector3(0, -5000, 0);
            template.AddComponent<BoxCollider>();
            foreach (string part in new[] { "MainText", "SubText", "TateText" }) Obj(part, template).AddComponent<TextMeshPro>();
        }
        inspector["StmText"] = StmText = Obj("StmText").AddComponent<Text>();
        inspector["SpText"] = SpText = Obj("SpText").AddComponent<Text>();
        // Each clip is keyed by its own name, so a script field called pa gets the clip named pa.
        // AudioSource.PlayOneShot then writes that name out.
        foreach (string clip in new[] { "pa", "shu", "ta", "bu", "piron", "powa" }) inspector[clip] = new AudioClip { name = clip };

        // The panel buttons, in the order of Arawa's targets; the 16th is the hint that they hide.
        Type[] panel = { typeof(Tuika), typeof(Sakai), typeof(Syusei), typeof(Canc2), typeof(Mhtup), typeof(Mhtdwn),
            typeof(Kakudai), typeof(Syukusyo), typeof(Centerback), typeof(Mapturn), typeof(Namehj), typeof(Mapumv),
            typeof(Mapsmv), typeof(Map1), typeof(Kaitei), null, typeof(Maphmv), typeof(Map2), typeof(Map3), typeof(Mapmmv) };
        // A null entry gives a bare Btnhint object with no script and no Button. Every other entry
        // gets an object named after its type, tagged Bton, with the script and a Button calling
        // ClickTest. buttons keeps panel's order, so buttons[15] is Btnhint.
        Transform[] buttons = panel.Select(t => t == null ? Obj("Btnhint").transform : Button(Obj(t.Name, null, "Bton"), t, "ClickTest").transform).ToArray();
        // Each style's target1..4 are the Kaitei, Map1, Map2 and Map3 buttons; target5 is no button.
        Transform[] modeTargets = { buttons[14], buttons[13], buttons[17], buttons[18], Obj("Maptarget5").transform };
        // This needs the panel loop above to have run, so that the Map1 to Map3 scripts exist in
        // scripts. Counting from 0 in panel, Kaitei is 14, Map1 is 13, Map2 is 17 and Map3 is 18.
        foreach (MonoBehaviour map in scripts.Where(s => s is Map1 || s is Map2 || s is Map3)) Targets(map, modeTargets);
        // Arawa receives all 20 buttons as target1 to target20, in panel order.
        Targets(Add(Obj("Arawa"), typeof(Arawa)), buttons);
        Add(Obj("Allkesu"), typeof(Allkesu));
        Button(Obj("Esyuku"), typeof(Esyuku), "ClickTest");
        Obj("Mptbtn");
        Button(Obj("Csnselbtn"), typeof(Cansel), "ClickTest");

        GameObject edit = Obj("Paneln");
        Button(Obj("Okbtn", edit, "Inpg"), typeof(Cansel), "ClickTest");
        GameObject nameField = Obj("Namefield", edit, "Inpg");
        TMP_InputField field = nameField.AddComponent<TMP_InputField>();
        inspector["tmpInputField"] = field;
        Add(nameField, typeof(Mojket));
        ((InpFocus)Add(nameField, typeof(InpFocus))).inputField = field;
        GameObject category = Obj("Janru", edit, "Inpg");
        Dropdown dropdown = category.AddComponent<Dropdown>();
        Janru janru = (Janru)Add(category, typeof(Janru));
        // The listener ignores the new value and passes the dropdown itself to Changejr.
        dropdown.onValueChanged.AddListener(value => janru.Changejr(dropdown));
        inspector["dropDown"] = dropdown;
        GameObject direction = Obj("Tateyoko", edit, "Inpg");
        Button(direction, typeof(Tateyoko), "Clickty");
        Obj("Tateyokotext", direction).AddComponent<TextMeshProUGUI>().text = "→";
        // This works because Button has already added a Button component to direction.
        inspector["targetButton"] = direction.GetComponent<Button>();
        // The four turn buttons are each named after their type and all call ClickTurn.
        foreach (Type t in new[] { typeof(Turnm), typeof(Turnh), typeof(Turnmax), typeof(Turnmgmax) }) Button(Obj(t.Name, edit, "Inpg"), t, "ClickTurn");
        Button(Obj("Fontsps", edit, "Inpg"), typeof(Fontsps), "Clickbig");
        Button(Obj("Fontsms", edit, "Inpg"), typeof(Fontsms), "Clicksmall");
        Button(Obj("Habakk", edit, "Inpg"), typeof(Habakk), "Clickbig");
        Button(Obj("Habass", edit, "Inpg"), typeof(Habass), "Clickbig");
        Button(Obj("Mups", edit, "Inpg"), typeof(Mups), "Clickup");
        Button(Obj("Mdws", edit, "Inpg"), typeof(Mdws), "Clickdw");
        Button(Obj("Defort", edit, "Inpg"), typeof(Defort), "Clicktest");

        // The colour panel, out of sight until Namehj opens it.
        GameObject colours = Obj("Iropanel");
        colours.transform.localPosition = new Vector3(-154, -5000, 0);
        ((Namehj)scripts.First(s => s is Namehj)).target1 = colours.transform;
        Add(colours, typeof(Iropin));
        Add(colours, typeof(Togglemanager));
        // Eight toggles, Toggle0 to Toggle7, are stored together as one array under toggles.
        inspector["toggles"] = Enumerable.Range(0, 8).Select(i => Obj("Toggle" + i, colours, "Inpg").AddComponent<Toggle>()).ToArray();
        Button(Obj("Cyeckall", colours, "Inpg"), typeof(Cyeckall), "ClickTest");
        for (int i = 0; i <= 15; i++) Obj("MainText" + i, colours).AddComponent<TextMeshPro>();
        for (int i = 0; i <= 15; i++) Obj("SubText" + i, colours).AddComponent<TextMeshPro>();

        GameObject year = Obj("Hjsnen", null, "Inpg");
        year.AddComponent<TMP_InputField>();
        Add(year, typeof(Hjsneninp));
        Add(year, typeof(Textscript));
        GameObject legacy = Obj("Inpfld", null, "Inpg");
        ((Inpfld)Button(legacy, typeof(Inpfld), "GetText")).inputField = legacy.AddComponent<InputField>();

        GameObject fading = Obj("Distance");
        fading.transform.position = new Vector3(0, 0, -500);
        fading.AddComponent<Renderer>();
        Add(fading, typeof(Distance));
        GameObject pointed = Obj("MouseEnter3D");
        pointed.AddComponent<BoxCollider>();
        Add(pointed, typeof(MouseEnter3D));
        GameObject selection = Obj("Gamencl");
        Add(selection, typeof(Gamencl));
        Add(selection, typeof(Dkin));
        Add(Obj("NewBehaviourScript"), typeof(NewBehaviourScript));
        Add(Obj("Startmen"), typeof(Startmen));

        // Wiring comes after every object exists, so a field can receive an object that was built
        // after its script.
        foreach (MonoBehaviour script in scripts) Wire(script);
    }

    /// <summary>
    /// With a null parent the object stays at the root. The local position is reset to zero either
    /// way.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, string tag = "Untagged")
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.transform.parent = parent?.transform;
        go.transform.localPosition = Vector3.zero;
        return go;
    }

    MonoBehaviour Add(GameObject go, Type script)
    {
        MonoBehaviour added = (MonoBehaviour)go.AddComponent(script);
        scripts.Add(added);
        return added;
    }

    /// <summary>Adds the script and a Button whose onClick calls the script's method.</summary>
    MonoBehaviour Button(GameObject go, Type script, string method)
    {
        MonoBehaviour added = Add(go, script);
        // CreateDelegate binds the named method to this instance. The method must fit UnityAction:
        // an instance method with no parameters returning void.
        go.AddComponent<Button>().onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), added, method));
        return added;
    }

    static void Targets(MonoBehaviour script, Transform[] targets)
    {
        // Field target(i+1) receives targets[i], so five targets fill target1 to target5. Each
        // field must exist by that name: GetField returns null for a missing one, and SetValue on
        // it throws.
        for (int i = 0; i < targets.Length; i++) script.GetType().GetField("target" + (i + 1)).SetValue(script, targets[i]);
    }

    /// <summary>Fills each empty public field from the Inspector value of its name and type, and
    /// gives a script that plays clips its AudioSource.</summary>
    void Wire(MonoBehaviour script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // A value-type field is boxed by GetValue and so is never null; such fields are never
            // filled. IsInstanceOfType keeps a name clash from assigning the wrong type. For
            // example, a sea field declared as GameObject stays null, since sea holds a Transform.
            if (f.GetValue(script) == null && inspector.TryGetValue(f.Name, out object value) && f.FieldType.IsInstanceOfType(value))
                f.SetValue(script, value);
            // At most one AudioSource is added per object, on the first AudioClip field found,
            // whether or not that field was filled.
            if (f.FieldType == typeof(AudioClip) && script.GetComponent<AudioSource>() == null)
                script.gameObject.AddComponent<AudioSource>();
        }
    }

    public void Start()
    {
        foreach (MonoBehaviour script in scripts) Call(script, "Awake");
        // Every Awake runs before any Start, so a Start can rely on all Awake work being done.
        foreach (MonoBehaviour script in scripts) Call(script, "Start");
    }

    /// <summary>One frame: Update on each script whose object is in the scene and active, then the
    /// mouse's presses, releases and movement of this frame are over.</summary>
    public void Frame()
    {
        // Iterating over a copy lets the list change during an Update without breaking the loop.
        foreach (MonoBehaviour script in scripts.ToList())
            if (GameObject.all.Contains(script.gameObject) && script.gameObject.activeInHierarchy) Call(script, "Update");
        // Clearing after the updates means a press or release is seen for one frame only. Once
        // axes is emptied, GetAxis returns 0 until new values are set.
        Array.Clear(Input.pressed, 0, 3);
        Array.Clear(Input.released, 0, 3);
        Input.axes.Clear();
    }

    /// <summary>Calls a script's message method, if it has one; an exception is logged and the
    /// game goes on, as in Unity.</summary>
    public static void Call(MonoBehaviour script, string message)
    {
        // Type.EmptyTypes matches only a parameterless overload. NonPublic lets a private Awake,
        // Start or Update be found.
        MethodInfo m = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
        if (m != null) Safe(() => m.Invoke(script, null));
    }

    public static void Safe(Action action)
    {
        try { action(); }
        catch (Exception e)
        {
            // Invoke wraps a script's exception in TargetInvocationException, so the inner one is
            // printed instead, as in "NullReferenceException: …".
            Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
            Console.WriteLine(cause.GetType().Name + ": " + cause.Message);
        }
    }
}
