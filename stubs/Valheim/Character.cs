// Stand-in for the game's creatures, players and hits: level, health and the damage that a hit
// deals. The plug-ins patch Character.Start and Character.Damage with Harmony.
using System.Runtime.CompilerServices;
using UnityEngine;

public class Character : MonoBehaviour
{
    /// <summary>Base health, set by the spawner before the creature's first frame.</summary>
    public float m_health = 100f;

    private int _level = 1;
    private float _maxHealth;
    private float _currentHealth;

    private void Start()
    {
        // The first Start gives the creature its base health; a later one keeps what it has.
        if (_maxHealth <= 0f)
        {
            _maxHealth = m_health;
            _currentHealth = m_health;
        }
    }

    // Kept out of line so that a Harmony patch reaches every caller.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Damage(HitData hit) { _currentHealth -= hit.m_damage.GetTotalDamage(); }

    public bool IsPlayer() { return this is Player; }

    public int GetLevel() { return _level; }
    public void SetLevel(int level) { _level = level; }

    public float GetMaxHealth() { return _maxHealth; }
    public void SetMaxHealth(float health) { _maxHealth = health; }

    public float GetHealth() { return _currentHealth; }
    public void SetHealth(float health) { _currentHealth = health; }
}

public class Player : Character { }

public class HitData
{
    public DamageTypes m_damage;

    private Character _attacker;

    public void SetAttacker(Character attacker) { _attacker = attacker; }
    public Character GetAttacker() { return _attacker; }
}

public struct DamageTypes
{
    public float m_damage;
    public float m_blunt;
    public float m_slash;
    public float m_pierce;

    public void Modify(float multiplier)
    {
        m_damage *= multiplier;
        m_blunt *= multiplier;
        m_slash *= multiplier;
        m_pierce *= multiplier;
    }

    public float GetTotalDamage() { return m_damage + m_blunt + m_slash + m_pierce; }
}
