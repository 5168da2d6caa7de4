// Stand-in for the Unity engine's built-in components and assets: physics bodies and colliders, renderers,
// sound, particles, camera, light, animator, textures. Plain state; rigid bodies move under their forces,
// and a character controller stops on the floor (y 0).
using System;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        Vector3 velocityValue;
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }
        public float mass { get; set; } = 1f;
        internal bool useGravity = true;
        public Vector3 velocity { get { return velocityValue; } set { velocityValue = value; } }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }

        /// <summary>A continuous force over one fixed step, as the engine's default force mode.</summary>
        public void AddForce(Vector3 force) { if (!isKinematic) velocityValue = velocityValue + force * (FrameLoop.FixedTime / mass); }
        public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
        public void AddForceAtPosition(Vector3 force, Vector3 position) { AddForce(force); }
        public void AddTorque(Vector3 torque) { }

        internal void Step(float dt)
        {
            if (isKinematic) return;
            if (useGravity) velocityValue = velocityValue + new Vector3(0f, -9.81f, 0f) * dt;
            transform.position = transform.position + velocityValue * dt;
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MeshCollider : Collider { public bool convex { get; set; } }
    public class CapsuleCollider : Collider { }
    public class BoxCollider : Collider { }

    /// <summary>Moves its transform, and stops on the floor as the floor tiles' colliders (their tops at y 0) would stop it.</summary>
    public class CharacterController : Collider
    {
        public void Move(Vector3 motion) { Vector3 p = transform.position + motion; transform.position = new Vector3(p.x, Math.Max(p.y, 0f), p.z); }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        internal Texture2D() { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { }
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
    }

    public enum TextureFormat { RGB24 }

    public class Sprite : Object { }
    /// <summary>A blank clip sounds for one second.</summary>
    public class AudioClip : Object { internal float length = 1f; }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Texture mainTexture { get; set; }
        public Shader shader { get; set; }
    }

    public class Renderer : Component
    {
        Material materialValue;
        public bool enabled { get; set; } = true;
        public Material material { get { return materialValue ?? (materialValue = new Material { name = "Default-Material" }); } set { materialValue = value; } }
    }

    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer { }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class AudioSource : Behaviour
    {
        float endTime, remaining;
        bool playing, paused;
        public AudioClip clip { get; set; }
        /// <summary>True while the clip is sounding: it ends after the clip's length.</summary>
        public bool isPlaying { get { return playing && Time.time < endTime; } }
        public void Play() { playing = clip != null; paused = false; endTime = Time.time + (clip == null ? 0f : clip.length); }
        public void Pause() { if (isPlaying) { remaining = endTime - Time.time; playing = false; paused = true; } }
        public void UnPause() { if (paused) { endTime = Time.time + remaining; playing = true; paused = false; } }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }

    public class Animator : Behaviour
    {
        public string lastTrigger { get; private set; }
        public void SetTrigger(string name) { lastTrigger = name; }
    }
}
