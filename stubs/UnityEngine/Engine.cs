// A stand-in for the Unity engine's screen, input, camera, saved settings, levels, log and clock, with
// only the members that src/ and example/ call. The host sets the input of each frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 1024;
        public static int height = 768;
    }

    public static class Input
    {
        // In screen pixels, y up from the bottom.
        public static Vector3 mousePosition;
        public static bool leftButtonDown;

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && leftButtonDown;
        }
    }

    // Looks along +z and sees the same 30 units from the bottom of the screen to the top at any depth.
    public class Camera : Behaviour
    {
        static float pixelsPerUnit = Screen.height / 30f;

        public static Camera main
        {
            get
            {
                foreach (GameObject obj in GameObject.scene)
                {
                    if (obj.active && obj.GetComponent<Camera>() != null)
                        return obj.GetComponent<Camera>();
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 offset = new Vector3((position.x - Screen.width / 2f) / pixelsPerUnit, (position.y - Screen.height / 2f) / pixelsPerUnit, 0);
            return new Ray(transform.position + offset, new Vector3(0, 0, 1));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x * pixelsPerUnit + Screen.width / 2f, offset.y * pixelsPerUnit + Screen.height / 2f, offset.z);
        }
    }

    // Whole numbers kept in memory for the whole run; a missing key reads as 0.
    public static class PlayerPrefs
    {
        public static SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            saved.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            saved[key] = value;
        }

        public static void DeleteAll()
        {
            saved.Clear();
        }
    }

    public static class Application
    {
        // The name of the level last asked for; the host ends the scene after that frame.
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
    }
}
