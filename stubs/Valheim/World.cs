// Stand-in for the game's networked object state (ZNetView, ZDO), which outlives an object when
// its zone or world loads again, and its terrain tiles (Heightmap), which tell the biome at a point.
using System.Collections.Generic;
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    /// <summary>
    /// The saved state that the next view to wake takes over, as when a zone or world loads again;
    /// null gives a new object its own.
    /// </summary>
    public static ZDO Loading;

    private ZDO _zdo;

    private void Awake() { _zdo = Loading ?? new ZDO(); Loading = null; }

    public bool IsValid() { return _zdo != null; }
    public ZDO GetZDO() { return _zdo; }
}

public class ZDO
{
    private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();
    private readonly Dictionary<string, float> _floats = new Dictionary<string, float>();

    public bool GetBool(string name, bool defaultValue = false)
    {
        bool value;
        return _bools.TryGetValue(name, out value) ? value : defaultValue;
    }

    public void Set(string name, bool value) { _bools[name] = value; }

    public float GetFloat(string name, float defaultValue = 0f)
    {
        float value;
        return _floats.TryGetValue(name, out value) ? value : defaultValue;
    }

    public void Set(string name, float value) { _floats[name] = value; }
}

public class Heightmap : MonoBehaviour
{
    public enum Biome { None = 0, Meadows, BlackForest, Swamp, Mountain, Plains, Ocean, Mistlands, AshLands, DeepNorth }

    private static readonly List<Heightmap> _placed = new List<Heightmap>();

    public Biome m_biome;

    private void Awake() { _placed.Add(this); }

    /// <summary>The biome of the nearest placed tile, None where no tile is placed.</summary>
    public static Biome FindBiome(Vector3 point)
    {
        Biome biome = Biome.None;
        float best = float.MaxValue;
        foreach (var tile in _placed)
        {
            Vector3 p = tile.transform.position;
            float d = (p.x - point.x) * (p.x - point.x) + (p.y - point.y) * (p.y - point.y) + (p.z - point.z) * (p.z - point.z);
            if (d < best) { best = d; biome = tile.m_biome; }
        }
        return biome;
    }
}
