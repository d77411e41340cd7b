// What is on screen, as text: the loaded scene and each active object.
using System;
using System.Linq;
using UnityEngine;

public static class Screen
{
    public static string Text()
    {
        // The scene name comes first, then one line per active object in creation order; inactive
        // ones, which GameObject.Find also skips, get no line.
        return Engine.SceneName + Environment.NewLine
            + string.Join(Environment.NewLine, Engine.Objects.Where(o => o.activeSelf).Select(Describe));
    }

    static string Describe(GameObject gameObject)
    {
        Transform transform = gameObject.transform;
        // For a turn about z only, z = sin(θ/2) and w = cos(θ/2), so twice atan2(z, w) is θ. For
        // 90°, z = w ≈ 0.707, atan2 gives 45° and doubling gives 90. The modulo below maps -90 to
        // 270.
        float angle = 2 * MathF.Atan2(transform.rotation.z, transform.rotation.w) * 180 / MathF.PI;
        string text = $"  {gameObject.name}: x={transform.position.x:0.00} y={transform.position.y:0.00}"
            + $" scale={transform.localScale.x:0.###},{transform.localScale.y:0.###} rotation={(angle % 360 + 360) % 360:0}";
        SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer>();
        if (renderer != null)
        {
            Color32 color = renderer.color;
            // A disabled renderer prints sprite=- whatever sprite it holds.
            text += $" sprite={(renderer.enabled ? renderer.sprite?.name : "-")} color={color.r},{color.g},{color.b}";
        }
        Camera camera = gameObject.GetComponent<Camera>();
        if (camera != null)
        {
            text += $" size={camera.orthographicSize:0.000}";
        }
        return text;
    }
}
