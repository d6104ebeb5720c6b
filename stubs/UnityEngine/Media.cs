// Stand-in for the Unity engine's cameras, renderers, materials, textures and audio. Nothing is
// drawn; the audio device prints one line a call. Not the engine; written here from what the
// game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 1;
        public float fieldOfView = 60;

        /// <summary>The scene's main camera: the first one created that is still there.</summary>
        public static Camera main
        {
            get { return Engine.objects.SelectMany(o => o.components.OfType<Camera>()).FirstOrDefault(); }
        }

        public static Camera mainCamera
        {
            get { return main; }
        }

        /// <summary>A perspective projection from this camera's transform onto the screen's pixels.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            var focal = Screen.height * 0.5f / (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector3(
                Screen.width * 0.5f + local.x * focal / local.z,
                Screen.height * 0.5f + local.y * focal / local.z,
                local.z);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material;
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;

        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public void SetTexture(string propertyName, Texture texture)
        {
            textures[propertyName] = texture;
        }
    }

    public class AudioClip : Object
    {
    }

    /// <summary>The audio device prints what it plays; a muted source prints nothing.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;

        void Print(string line)
        {
            if (!mute) Console.WriteLine("audio: " + line);
        }

        public void Play()
        {
            Print("play " + clip.name);
        }

        public void Stop()
        {
            Print("stop");
        }

        public void PlayOneShot(AudioClip clip)
        {
            Print("one-shot " + clip.name);
        }
    }
}
