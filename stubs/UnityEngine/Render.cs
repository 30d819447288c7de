// Stand-in for the Unity engine's rendering: nothing is drawn. Camera maps world x/y to pixels of
// a 1920x1080 screen (100 pixels a unit around the camera); materials only keep their colours.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Engine.All().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 c = transform.position;
            return new Vector3((position.x - c.x) * 100f + Screen.width / 2, (position.y - c.y) * 100f + Screen.height / 2, position.z - c.z);
        }
    }

    public class Renderer : Component
    {
        Material shown;
        public Material material { get { return shown ?? (shown = new Material()); } }
    }

    public class MeshRenderer : Renderer { }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string property, Color color) { colors[property] = color; }
        public Color GetColor(string property) { return colors.TryGetValue(property, out Color c) ? c : Color.white; }
    }

    public class Texture : Object { }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { }
        public void Release() { }
    }
}
