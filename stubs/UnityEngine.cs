// Stands in for the Unity engine.
namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public class Transform
{
    public Vector3 position, forward = new(0, 0, 1);

    public void LookAt(Vector3 target)
    {
        var direction = target + position * -1;
        var length = MathF.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
        if (length > 0) forward = direction * (1 / length);
    }
}

public class GameObject { public Transform transform = new(); public Component[] components; }

public class Component
{
    public GameObject gameObject;
    public bool destroyed;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().First();
}

/// <summary>
/// Destroy only sets a flag in this stub, unlike Unity, which removes the component.
/// </summary>
public class MonoBehaviour : Component { public static void Destroy(Component component) => component.destroyed = true; }
public class Rigidbody : Component { public Vector3 velocity; }
public class Collider { public string tag; public bool CompareTag(string other) => tag == other; }
public static class Time { public static float time, deltaTime; }
public static class Debug { public static void Log(object message) { } }
/// <summary>
/// GetMouseButton ignores its button number here, unlike Unity.
/// </summary>
public static class Input { public static Vector2 mousePosition; public static bool leftButton; public static bool GetMouseButton(int button) => leftButton; }
