// Stand-in for the game engine's built-in components and assets: Camera, AudioSource, renderers
// and materials, textures, colliders and contacts, the 2D wheel joint, and the UI's Text,
// InputField and RawImage. Physics is not rebuilt: the host sends the contacts.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Pause() { isPlaying = false; }
        public void Stop() { isPlaying = false; }
    }

    public class Texture { }

    /// <summary>An image as the bytes it was made from.</summary>
    public class Texture2D : Texture
    {
        public byte[] bytes = new byte[0];
    }

    public class Material
    {
        public string name = "";
        public Texture mainTexture;
        public Material() { }
        public Material(Material source) { name = source.name; mainTexture = source.mainTexture; }
    }

    public class Renderer : Behaviour
    {
        Material shared;
        bool ownCopy;

        public Material sharedMaterial { get { return shared; } set { shared = value; ownCopy = false; } }

        /// <summary>The first read gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get
            {
                if (!ownCopy && shared != null) { shared = new Material(shared); ownCopy = true; }
                return shared;
            }
            set { shared = value; ownCopy = false; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    /// <summary>A contact the host delivers with SendMessage("OnCollisionEnter", collision).</summary>
    public class Collision
    {
        public Collider collider { get; }
        public GameObject gameObject { get { return collider.gameObject; } }
        public Collision(Collider other) { collider = other; }
    }

    public struct JointMotor2D
    {
        public float motorSpeed;
        public float maxMotorTorque;
    }

    public class WheelJoint2D : Behaviour
    {
        public JointMotor2D motor;
    }

    /// <summary>A download: a real HTTP GET in the background; a coroutine waits until it is done.</summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            download = Task.Run(async () =>
            {
                using (var response = await client.GetAsync(url))
                {
                    response.EnsureSuccessStatusCode();
                    return await response.Content.ReadAsByteArrayAsync();
                }
            });
        }

        public bool isDone { get { return download.IsCompleted; } }
        public string error { get { return download.IsCompleted && !download.IsCompletedSuccessfully ? download.Exception?.GetBaseException().Message ?? "failed" : null; } }
        public byte[] bytes { get { return download.IsCompletedSuccessfully ? download.Result : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public Texture2D texture { get { return new Texture2D { bytes = bytes }; } }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { public string text = ""; }
    public class InputField : Behaviour { public string text = ""; }
    public class RawImage : Behaviour { public Texture texture; }
}
