// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): plain components that hold what the
// scripts set, a body that moves by its velocity, box triggers, blank sprites and textures, and GUI.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        // Mass 1, one physics step of 0.02 s.
        public void AddForce(Vector2 force) =>
            velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
    }

    public class Collider2D : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1f, 1f);
        internal List<BoxCollider2D> touching = new List<BoxCollider2D>();

        // Boxes centred on their objects, unscaled and unrotated.
        internal bool Overlaps(BoxCollider2D other) =>
            Mathf.Abs(transform.position.x - other.transform.position.x) < (size.x + other.size.x) / 2f &&
            Mathf.Abs(transform.position.y - other.transform.position.y) < (size.y + other.size.y) / 2f;
    }

    public enum LightType { Spot }

    public class Light : Component
    {
        public Color color;
        public float range, intensity, spotAngle;
        public LightType type;
    }

    public class Camera : Component
    {
        public float orthographicSize = 5f;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Animation : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play() => isPlaying = true;
    }

    // Blank placeholder art: a name and nothing to draw.
    public class Sprite : Object { }

    public class Texture2D : Object { }

    public static class GUI
    {
        public static Color color = new Color(1f, 1f, 1f, 1f);
        public static int depth;
        public static Color drawnColor;

        // Records the colour that the texture would be drawn in.
        public static void DrawTexture(Rect position, Texture2D image) => drawnColor = color;
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : Component
    {
        public float matchWidthOrHeight;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text = "";
    }
}
