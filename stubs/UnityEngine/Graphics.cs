// A stand-in for the Unity engine's renderers, textures, sound and GUI, with only the members that src/
// and example/ call. Nothing is drawn or heard: a sound played is a line on standard output.
using System;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public class GUITexture : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void Stop()
        {
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("AudioSource plays " + clip.name);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public class GUIStyle
    {
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    // A button is pressed in a frame whose click lies in its Rect (y down from the top of the screen).
    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, string text)
        {
            return Clicked(position);
        }

        public static bool Button(Rect position, Texture image)
        {
            return Clicked(position);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Clicked(position);
        }

        static bool Clicked(Rect position)
        {
            float x = Input.mousePosition.x;
            float y = Screen.height - Input.mousePosition.y;
            return Input.GetMouseButtonDown(0) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }
}
