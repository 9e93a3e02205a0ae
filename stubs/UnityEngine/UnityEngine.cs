// A stand-in for the Unity engine: only the two types that the buses, the example and the tests
// use, so that the code builds and runs outside the engine. It is not the engine.
namespace UnityEngine
{
    /// <summary>
    /// A sound asset. Clips are told apart by reference; the name is for display.
    /// </summary>
    public class AudioClip
    {
        public string name { get; set; }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }
}
