/*
 * Runs scripts as the engine would, driven by a list of tokens. Each script name builds a fresh
 * scene holding a camera, a ground box and the script's object, and fills the script's empty
 * public fields with new objects or assets. Setting tokens write PlayerPrefs or object members.
 * Frame tokens set the mouse and send the frame messages. End prints the outcome. GameObject.scene
 * and Application.loadedLevelName are reset for each scene, but PlayerPrefs is not, so values
 * saved in one scene are still there in the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part for one script: builds a scene around it, sends it the engine's messages frame
/// by frame with the input given, and prints what came out.
/// </summary>
public class Host
{
    public GameObject scriptObject;
    public MonoBehaviour script;
    public Rigidbody rigidbody;
    /// <summary>
    /// Keyed by the name each object was given when added, including the capitalised names of
    /// filled fields.
    /// </summary>
    public Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public int frames;
    bool started;
    bool ended;
    /// <summary>
    /// The x of the last object made for a field; each such object goes 2 units further along x.
    /// </summary>
    float nextX;

    // A script's name starts a new scene; Key=N and Object.member=value set it up; X,Y, @Object and -
    // each run one frame.
    public static List<Host> Run(params string[] tokens)
    {
        List<Host> scenes = new List<Host>();
        foreach (string token in tokens)
        {
            // The "=" test comes first, so a setting such as "Ground.size=1000,1,1000" is not
            // taken as a frame despite its commas. A setting or frame token before any script name
            // reads scenes[-1] and throws ArgumentOutOfRangeException.
            if (token.Contains("="))
                scenes[scenes.Count - 1].Set(token);
            else if (token == "-" || token.StartsWith("@") || token.Contains(","))
                scenes[scenes.Count - 1].Frame(token);
            else
            {
                // The previous scene must be ended before the new Host is built, because its
                // constructor clears GameObject.scene, which End reads.
                if (scenes.Count > 0)
                    scenes[scenes.Count - 1].End();
                scenes.Add(new Host(token));
            }
        }
        if (scenes.Count > 0)
            scenes[scenes.Count - 1].End();
        return scenes;
    }

    public Host(string scriptName)
    {
        // GetType returns null for a name not in that assembly, and the next check then throws.
        Type type = typeof(TEST).Assembly.GetType(scriptName);
        if (type == null || !type.IsSubclassOf(typeof(MonoBehaviour)))
            throw new ArgumentException("no script named " + scriptName + " in src/");
        GameObject.scene.Clear();
        // Without this reset, a level loaded in the previous scene would end this scene after its
        // first frame.
        Application.loadedLevelName = null;
        // At z = -10, looking along +z, the camera sees objects at z = 0. It is the first camera
        // in the scene, so Camera.main returns it.
        Add("Main Camera", new Vector3(0, 0, -10)).AddComponent(typeof(Camera));
        // A box 1 unit tall centred at y = -1, so its top face is at y = -0.5.
        Collider ground = (Collider)Add("Ground", new Vector3(0, -1, 0)).AddComponent(typeof(Collider));
        ground.size = new Vector3(1000, 1, 1000);
        scriptObject = Add(scriptName, Vector3.zero);
        script = (MonoBehaviour)scriptObject.AddComponent(type);
        rigidbody = (Rigidbody)scriptObject.AddComponent(typeof(Rigidbody));
        scriptObject.AddComponent(typeof(AudioSource));
        // Fills each empty field as the scene's inspector would.
        foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            // "vehicle01" becomes "Vehicle01", the name tests look up in objects.
            string name = char.ToUpper(field.Name[0]) + field.Name.Substring(1);
            // Fields already set by the script's own initialisers are kept.
            if (field.GetValue(script) != null)
                continue;
            if (field.FieldType == typeof(GameObject))
            {
                // The prefix += places the first filled object at (2,0,0), the next at (4,0,0),
                // and so on, so each has its own spot.
                GameObject obj = Add(name, new Vector3(nextX += 2, 0, 0));
                // The collider lets Physics.Raycast hit the object.
                obj.AddComponent(typeof(Collider));
                field.SetValue(script, obj);
            }
            else if (field.FieldType.IsSubclassOf(typeof(Component)))
            {
                Component component = Add(name, new Vector3(nextX += 2, 0, 0)).AddComponent(field.FieldType);
                // A fresh Material with no mainTexture, so sharedMaterial.mainTexture can be read
                // and written, and reads as null until a script sets it.
                if (component is Renderer)
                    ((Renderer)component).sharedMaterial = new Material();
                field.SetValue(script, component);
            }
            else if (field.FieldType == typeof(Texture2D[]))
            {
                // Nine textures named from the field, e.g. "Textures[0]" to "Textures[8]", so
                // valid indices run 0 to 8.
                Texture2D[] textures = new Texture2D[9];
                for (int i = 0; i < textures.Length; i++)
                    textures[i] = new Texture2D { name = name + "[" + i + "]" };
                field.SetValue(script, textures);
            }
            else if (field.FieldType.IsSubclassOf(typeof(UnityEngine.Object)))
            {
                // Needs a public parameterless constructor; Activator throws for a type without
                // one.
                UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                asset.name = name;
                field.SetValue(script, asset);
            }
        }
    }

    GameObject Add(string name, Vector3 position)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = position;
        // A later object with the same name replaces the earlier one here, though both stay in
        // GameObject.scene.
        objects[name] = obj;
        return obj;
    }

    // Key=N saves N under Key; Object.member=value sets that member of the object's Transform,
    // components or script to a number, or to x,y,z for a vector.
    public void Set(string token)
    {
        string key = token.Substring(0, token.IndexOf('='));
        // The key ends at the first "=", and everything after it is the value.
        string value = token.Substring(key.Length + 1);
        if (!key.Contains("."))
        {
            // int.Parse throws FormatException for a value that is not a whole number.
            PlayerPrefs.SetInt(key, int.Parse(value));
            return;
        }
        // "Ground.size" gives the object "Ground" and the member "size".
        string objectName = key.Substring(0, key.IndexOf('.'));
        string member = key.Substring(objectName.Length + 1);
        if (!objects.ContainsKey(objectName))
            throw new ArgumentException("no object named " + objectName + " in the scene");
        // Components are searched in the order they were added, Transform first, so "position"
        // resolves to the Transform's field; the first component with a public field of that name
        // wins.
        foreach (Component component in objects[objectName].components)
        {
            FieldInfo field = component.GetType().GetField(member);
            if (field != null)
            {
                field.SetValue(component, Parse(value, field.FieldType));
                return;
            }
        }
        throw new ArgumentException(objectName + " has no member " + member);
    }

    static object Parse(string value, Type type)
    {
        if (type != typeof(Vector3))
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        // The value must have at least three comma-separated parts, e.g. "1,2,3" gives (1, 2, 3).
        string[] parts = value.Split(',');
        return new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture));
    }

    // X,Y clicks at that GUI point (y down from the top), @Object where the camera sees it, - nowhere.
    public void Frame(string token)
    {
        // Once a level has been loaded, any further frame tokens for this scene are ignored.
        if (ended)
            return;
        if (!started)
        {
            started = true;
            // Sent only on the first frame, Main before Start; a script without these methods is
            // skipped by SendMessage.
            scriptObject.SendMessage("Main");
            scriptObject.SendMessage("Start");
        }
        // Any token other than "-" holds the left button down for this frame only.
        Input.leftButtonDown = token != "-";
        if (token.StartsWith("@"))
            Input.mousePosition = Camera.main.WorldToScreenPoint(objects[token.Substring(1)].transform.position);
        else if (token != "-")
        {
            string[] point = token.Split(',');
            // GUI y counts down from the top, but Input counts up from the bottom. With a height
            // of 768, "100,50" gives mousePosition (100, 718, 0), which GUI.Clicked turns back
            // into y = 50.
            Input.mousePosition = new Vector3(float.Parse(point[0], CultureInfo.InvariantCulture), Screen.height - float.Parse(point[1], CultureInfo.InvariantCulture), 0);
        }
        // FixedUpdate, then Update, then OnGUI, in each frame.
        scriptObject.SendMessage("FixedUpdate");
        scriptObject.SendMessage("Update");
        scriptObject.SendMessage("OnGUI");
        frames++;
        // Any LoadLevel call during this frame leaves a non-null name, since the constructor
        // cleared it.
        ended = Application.loadedLevelName != null;
    }

    // Runs one frame if none has run, then prints the script's fields and what the scene came to.
    public void End()
    {
        // Ensures Main, Start and one frame have run even if no frame token was given.
        if (frames == 0)
            Frame("-");
        Console.WriteLine("== " + script.GetType().Name);
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            object value = field.GetValue(script);
            // Unfilled or null fields match none of these tests and are not printed; fields of
            // other types are also skipped.
            if (value is int || value is float)
                Console.WriteLine(field.Name + " = " + Convert.ToString(value, CultureInfo.InvariantCulture));
            else if (value is Renderer)
                Console.WriteLine(field.Name + " texture = " + Name(((Renderer)value).sharedMaterial.mainTexture));
            else if (value is GameObject)
                Console.WriteLine(field.Name + " = " + (((GameObject)value).active ? "active" : "inactive"));
            else if (value is Behaviour)
                Console.WriteLine(field.Name + " = " + (((Behaviour)value).enabled ? "enabled" : "disabled"));
        }
        Console.WriteLine("position = " + scriptObject.transform.position + ", rotation = " + scriptObject.transform.rotation.eulerAngles);
        Console.WriteLine("force = " + rigidbody.force + ", torque = " + rigidbody.torque);
        // Objects not recorded in objects, such as "X(Clone)" objects made by Instantiate, are
        // reported as copies.
        foreach (GameObject obj in GameObject.scene)
        {
            if (!objects.ContainsValue(obj))
                Console.WriteLine("copy: " + obj.name + " at " + obj.transform.position);
        }
        Console.WriteLine("level loaded: " + (Application.loadedLevelName ?? "none"));
        string saved = "";
        // PlayerPrefs.saved is sorted, so the keys print in order, and it holds everything saved
        // so far in the run.
        foreach (KeyValuePair<string, int> pair in PlayerPrefs.saved)
            saved += " " + pair.Key + "=" + pair.Value;
        Console.WriteLine("PlayerPrefs:" + (saved == "" ? " none" : saved));
    }

    static string Name(UnityEngine.Object asset)
    {
        // Object's implicit bool makes this a null check, so a renderer with no texture prints
        // "none".
        return asset ? asset.name : "none";
    }
}
