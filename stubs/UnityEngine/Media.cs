// Stand-in for the Unity engine: a plain replacement that runs the project's scripts without Unity.
// Animation and audio as state only (no renderer, no sound device), textures and PNG files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
        public float length { get; }

        /// <summary>A clip of the given length; the stand-in has no curves to measure it from.</summary>
        public AnimationClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }
    }

    /// <summary>Plays one named clip at a time in scaled time; a clip stops when its length has passed.</summary>
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        public AnimationClip clip;
        string current;
        bool running;
        float time;

        public void AddClip(AnimationClip clip, string newName) => clips[newName] = clip;

        public AnimationClip GetClip(string name) => clips.TryGetValue(name, out AnimationClip c) ? c : null;

        public bool Play() => clip != null && Play(clip.name);

        public bool Play(string animation)
        {
            if (!clips.ContainsKey(animation))
            {
                Debug.Log("The animation state " + animation + " could not be played because it couldn't be found!");
                return false;
            }
            current = animation;
            running = true;
            time = 0;
            return true;
        }

        public void Stop()
        {
            current = null;
            running = false;
        }

        public bool IsPlaying(string name) => running && current == name;

        internal override void Tick(float deltaTime, float unscaledDeltaTime)
        {
            if (!running || !enabled) return;
            time += deltaTime;
            if (time >= clips[current].length) running = false;
        }

        public override string ToString() => current == null ? "Animation" : "Animation " + current + (running ? " (playing)" : " (ended)");
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    /// <summary>Keeps what would be heard: the clip and its place, the one-shots and their time left.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool playOnAwake = true;
        bool playing, paused;
        float position;
        readonly List<(AudioClip clip, float left)> oneShots = new List<(AudioClip, float)>();

        public bool isPlaying => playing && !paused;

        public void Play()
        {
            if (clip == null) return;
            playing = true;
            paused = false;
            position = 0;
        }

        public void Stop()
        {
            playing = paused = false;
            oneShots.Clear();
        }

        public void Pause() => paused = true;

        public void UnPause() => paused = false;

        public void PlayOneShot(AudioClip clip)
        {
            if (clip != null) oneShots.Add((clip, clip.length));
        }

        internal override void OnActivated()
        {
            if (playOnAwake) Play();
        }

        internal override void Tick(float deltaTime, float unscaledDeltaTime)
        {
            if (paused) return;
            for (int i = oneShots.Count - 1; i >= 0; i--)
            {
                float left = oneShots[i].left - unscaledDeltaTime;
                if (left <= 0) oneShots.RemoveAt(i);
                else oneShots[i] = (oneShots[i].clip, left);
            }
            if (!playing) return;
            position += unscaledDeltaTime;
            if (position < clip.length) return;
            if (loop) position %= clip.length;
            else playing = false;
        }

        public override string ToString() =>
            "AudioSource " + (clip == null ? "no clip" : clip.name + (paused ? " (paused)" : playing ? " (playing)" : " (stopped)")) +
            string.Concat(oneShots.Select(s => ", one-shot " + s.clip.name));
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>A texture of RGBA pixels. LoadImage reads only a PNG's size; there is no decoder.</summary>
    public class Texture2D : Texture
    {
        byte[] pixels;

        public Texture2D(int width, int height) => Resize(width, height);

        void Resize(int w, int h)
        {
            width = w;
            height = h;
            pixels = new byte[w * h * 4];
        }

        public bool LoadImage(byte[] data)
        {
            // Unity's LoadImage also takes JPEG and fills the texture with the decoded pixels.
            // Here JPEG bytes give false, and a PNG only resizes the texture and leaves every
            // pixel zero. Width and height come from the big-endian fields at bytes 16 and 20, so
            // a 640 by 480 PNG gives a 640x480 texture.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            Resize(BigEndian(data, 16), BigEndian(data, 20));
            return true;
        }

        static int BigEndian(byte[] d, int at) => d[at] << 24 | d[at + 1] << 16 | d[at + 2] << 8 | d[at + 3];

        /// <summary>
        /// This does nothing here; in Unity, Compress converts the texture to a compressed GPU
        /// format.
        /// </summary>
        public void Compress(bool highQuality) { }

        /// <summary>Copies from the screen, which is blank with no renderer, as the texture already is.</summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>
        /// This does nothing here; in Unity, Apply uploads the changed pixels to the GPU.
        /// </summary>
        public void Apply() { }

        /// <summary>
        /// LoadImage and ReadPixels never write pixels, so this encodes an all-transparent black
        /// image of the texture's size, where Unity would encode the loaded or read pixels.
        /// </summary>
        public byte[] EncodeToPNG() => Png.Encode(width, height, pixels);

        public override string ToString() => width + "x" + height;
    }

    /// <summary>Writes RGBA pixels as a PNG file's bytes.</summary>
    static class Png
    {
        static readonly uint[] crcTable = Enumerable.Range(0, 256).Select(n =>
        {
            uint c = (uint)n;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            return c;
        }).ToArray();

        internal static byte[] Encode(int width, int height, byte[] rgba)
        {
            var rows = new MemoryStream();
            using (var z = new ZLibStream(rows, CompressionLevel.Optimal, true))
                for (int y = 0; y < height; y++)
                {
                    z.WriteByte(0);
                    z.Write(rgba, y * width * 4, width * 4);
                }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var header = new MemoryStream();
            header.Write(BigEndian((uint)width));
            header.Write(BigEndian((uint)height));
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            Chunk(png, "IHDR", header.ToArray());
            Chunk(png, "IDAT", rows.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] typed = type.Select(ch => (byte)ch).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typed) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            png.Write(BigEndian((uint)data.Length));
            png.Write(typed);
            png.Write(BigEndian(crc ^ 0xFFFFFFFF));
        }
    }

    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        public override string ToString() => "Renderer texture offset " + material.mainTextureOffset;
    }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;

        public override string ToString() => "CanvasGroup alpha " + Vector3.Format(alpha);
    }
}
