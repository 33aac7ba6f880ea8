// Stand-in for the game's networked object state (ZNetView, ZDO) and its terrain tiles
// (Heightmap), which tell the biome at a point.
using System.Collections.Generic;
using UnityEngine;

public class ZNetView : MonoBehaviour
{
    private ZDO _zdo;

    private void Awake() { _zdo = new ZDO(); }

    public bool IsValid() { return _zdo != null; }
    public ZDO GetZDO() { return _zdo; }
}

public class ZDO
{
    private readonly Dictionary<string, bool> _bools = new Dictionary<string, bool>();

    public bool GetBool(string name, bool defaultValue = false)
    {
        bool value;
        return _bools.TryGetValue(name, out value) ? value : defaultValue;
    }

    public void Set(string name, bool value) { _bools[name] = value; }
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
