// Example program, the user's part: reads one command a line from standard input and turns it into
// the pointer, button and key events that a user gives; one frame runs after each, then StmText
// and SpText are printed. Commands: hover NAME, leave NAME, click NAME, rclick, wheel V,
// drag BUTTON DX DY, type FIELD TEXT, choose N, show NAME.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Built and started once in Main. Run feeds it input and calls Frame, and Print reads its two
    /// texts after every command.
    /// </summary>
    static Scene scene;

    static void Main()
    {
        // Output is UTF-8 without a byte order mark, so no mark comes before the first line.
        // Standard input is read the same way below.
        Console.OutputEncoding = new UTF8Encoding(false);
        scene = new Scene();
        scene.Start();
        // The state before any command is printed first, so output for N commands holds N + 1
        // StmText/SpText pairs.
        Print();
        TextReader input = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
        string line;
        while ((line = input.ReadLine()) != null)
        {
            // Blank or space-only lines are skipped outright: no echo, no frame and no print.
            if (line.Trim() == "") continue;
            // The echoed, trimmed command marks where that command's output begins.
            Console.WriteLine("> " + line.Trim());
            Run(line.Trim());
            Print();
        }
    }

    static void Print()
    {
        Console.WriteLine("StmText: " + Escape(scene.StmText.text));
        Console.WriteLine("SpText: " + Escape(scene.SpText.text));
    }

    /// <summary>
    /// CRLF is replaced before LF. In the other order, "\r\n" would keep its carriage return in
    /// front of the escaped \n.
    /// </summary>
    static string Escape(string text) => text.Replace("\r\n", "\\n").Replace("\n", "\\n");

    static void Run(string line)
    {
        // The line is split into at most two parts, so a name with spaces stays whole: "show Main
        // Camera" gives words[0] "show" and rest "Main Camera".
        string[] words = line.Split(new[] { ' ' }, 2);
        string rest = words.Length > 1 ? words[1] : "";
        // The target is looked up for every command, even when rest is a number or empty; only
        // hover, leave, click and show use it.
        GameObject target = Named(rest);
        switch (words[0])
        {
            case "hover":
                if (Usable(target, rest)) Hover(target);
                break;
            case "leave":
                if (Usable(target, rest)) Leave(target);
                break;
            case "click":
                if (!Usable(target, rest)) break;
                GameObject hovered = Input.pointed;
                Input.pointed = target;
                // Button 0 is pressed and released in the same frame.
                Input.pressed[0] = Input.released[0] = true;
                Toggle toggle = target.GetComponent<Toggle>();
                // isOn is set to its opposite, so the value changes and the Toggle's
                // onValueChanged listeners run before any Button onClick.
                if (toggle != null) Scene.Safe(() => toggle.isOn = !toggle.isOn);
                Button button = target.GetComponent<Button>();
                if (button != null) Scene.Safe(button.onClick.Invoke);
                scene.Frame();
                // The pointer is restored only after the frame, so the frame sees it on the
                // target. The return then skips the Frame at the end of Run, so a click costs
                // exactly one frame.
                Input.pointed = hovered;
                return;
            case "rclick":
                Input.pressed[1] = Input.released[1] = true;
                break;
            case "wheel":
                if (Number(rest, out float wheel)) Input.axes["Mouse ScrollWheel"] = wheel;
                break;
            case "drag":
                string[] drag = rest.Split(' ');
                // Maps left, right and middle to mouse buttons 0, 1 and 2; any other word gives
                // -1.
                int b = Array.IndexOf(new[] { "left", "right", "middle" }, drag[0]);
                // The length check comes first, so drag[1] and drag[2] are read only when there
                // are exactly three words. A bad number prints its own message before the usage
                // line.
                if (drag.Length != 3 || b < 0 || !Number(drag[1], out float dx) || !Number(drag[2], out float dy))
                {
                    Console.WriteLine("usage: drag left|right|middle DX DY");
                    break;
                }
                // A drag spans three frames: this one with the button pressed, the next with the
                // axis deltas, and the Frame at the end of Run with the release. "drag middle 2 1"
                // sets Mouse X to 2 and Mouse Y to 1 for the middle frame.
                Input.pressed[b] = true;
                scene.Frame();
                Input.axes["Mouse X"] = dx;
                Input.axes["Mouse Y"] = dy;
                scene.Frame();
                Input.released[b] = true;
                break;
            case "type":
                // The field name ends at the first space, so here the name cannot hold a space.
                // Everything after it, spaces included, is the text, and a bare "type NAME" sets
                // an empty text.
                string[] typed = rest.Split(new[] { ' ' }, 2);
                GameObject field = Named(typed[0]);
                if (!Usable(field, typed[0])) break;
                string text = typed.Length > 1 ? typed[1] : "";
                if (field.GetComponent<TMP_InputField>() != null) field.GetComponent<TMP_InputField>().text = text;
                else if (field.GetComponent<InputField>() != null) field.GetComponent<InputField>().text = text;
                else Console.WriteLine(typed[0] + " is not an input field");
                break;
            case "choose":
                // Takes the first Dropdown on an active object, so a dropdown that is only present
                // on hidden objects counts as absent.
                Dropdown dropdown = UnityEngine.Object.FindObjectOfType<Dropdown>();
                if (dropdown == null) Console.WriteLine("the dropdown is hidden");
                else if (!int.TryParse(rest, out int option) || option < 0 || option > 15) Console.WriteLine("no option " + rest);
                else Scene.Safe(() => dropdown.value = option);
                break;
            case "show":
                // show skips Usable, so a hidden object is still described, since Named falls back
                // to inactive objects.
                if (target == null) Console.WriteLine("no object " + rest);
                else Show(target);
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
        // Every command except click ends with this frame, unknown and failed ones included.
        scene.Frame();
    }

    /// <summary>The active object of that name, else an inactive one.</summary>
    static GameObject Named(string name) =>
        GameObject.all.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? GameObject.all.FirstOrDefault(g => g.name == name);

    /// <summary>
    /// Prints why a target cannot be used. Returns true only for an existing object that is active
    /// in the hierarchy, so an object under a hidden parent counts as hidden.
    /// </summary>
    static bool Usable(GameObject target, string name)
    {
        if (target == null) Console.WriteLine("no object " + name);
        else if (!target.activeInHierarchy) Console.WriteLine(name + " is hidden");
        return target != null && target.activeInHierarchy;
    }

    static bool Number(string text, out float value)
    {
        // Uses the invariant culture, so "0.5" parses whatever the machine's locale, while "0,5"
        // does not.
        bool ok = float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        if (!ok) Console.WriteLine("not a number: " + text);
        return ok;
    }

    /// <summary>The pointer moves onto the object: the one it leaves gets its exit first.</summary>
    static void Hover(GameObject target)
    {
        // The previous object gets its exit events before the new one gets enter. Hovering the
        // same object again sends enter again without an exit.
        if (Input.pointed != null && Input.pointed != target) Leave(Input.pointed);
        Input.pointed = target;
        foreach (IPointerEnterHandler h in target.GetComponents<IPointerEnterHandler>())
            Scene.Safe(() => h.OnPointerEnter(new PointerEventData(EventSystem.current)));
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>()) Scene.Call(script, "OnMouseEnter");
    }

    static void Leave(GameObject target)
    {
        // The pointer is cleared only if it is on this object. Leaving another object sends that
        // object's exit events but keeps the pointer where it is.
        if (Input.pointed == target) Input.pointed = null;
        foreach (IPointerExitHandler h in target.GetComponents<IPointerExitHandler>())
            Scene.Safe(() => h.OnPointerExit(new PointerEventData(EventSystem.current)));
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>()) Scene.Call(script, "OnMouseExit");
    }

    static void Show(GameObject target)
    {
        Transform t = target.transform;
        Console.WriteLine(target.name + ": " + (target.activeInHierarchy ? "shown" : "hidden") + ", position " + V(t.position) + ", angles " + V(t.eulerAngles));
        // The distance is the length of the world position, measured from the world origin:
        // position (0, 1300, 0) prints distance 1300.
        if (target.GetComponent<Camera>() != null) Console.WriteLine("  distance " + F(t.position.magnitude));
        Terrain terrain = target.GetComponent<Terrain>();
        if (terrain != null) Console.WriteLine("  texture " + terrain.materialTemplate.mainTexture?.name + ", height " + F(terrain.terrainData.size.y));
        Renderer renderer = target.GetComponent<Renderer>();
        if (renderer != null) Console.WriteLine("  texture " + (renderer.material.mainTexture?.name ?? "none") + ", alpha " + F(renderer.material.color.a));
        BoxCollider box = target.GetComponent<BoxCollider>();
        if (box != null) Console.WriteLine("  collider size " + V(box.size) + ", centre " + V(box.center));
        if (target.GetComponent<Toggle>() != null) Console.WriteLine("  on " + target.GetComponent<Toggle>().isOn);
        if (target.GetComponent<Dropdown>() != null) Console.WriteLine("  value " + target.GetComponent<Dropdown>().value);
        if (target.GetComponent<TMP_InputField>() != null) Console.WriteLine("  text \"" + target.GetComponent<TMP_InputField>().text + "\"");
        if (target.GetComponent<InputField>() != null) Console.WriteLine("  text \"" + target.GetComponent<InputField>().text + "\"");
        // i = -1 checks the object itself, and then each direct child, for a TMP_Text;
        // grandchildren are not listed.
        for (int i = -1; i < t.childCount; i++)
        {
            TMP_Text text = (i < 0 ? t : t.GetChild(i)).GetComponent<TMP_Text>();
            if (text != null) Console.WriteLine("  " + text.name + ": \"" + Escape(text.text) + "\" size " + F(text.fontSize) + " spacing " + F(text.characterSpacing));
        }
    }

    static string F(float value)
    {
        // Math.Round on a double rounds halves to even, so 0.125 prints as 0.12.
        double rounded = Math.Round(value, 2);
        // A value that rounds to zero prints as 0. For example, -0.001 rounds to -0, which could
        // otherwise print as "-0".
        return (rounded == 0 ? 0 : rounded).ToString(CultureInfo.InvariantCulture);
    }

    static string V(Vector3 v) => "(" + F(v.x) + ", " + F(v.y) + ", " + F(v.z) + ")";
}
