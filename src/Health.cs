/*
 * Tracks health starting from full. Damage subtracts and clamps at zero, so 5 health taking 8
 * damage gives 0, and the new value is returned.
 */
using UnityEngine;

public class Health
{
    private float _health;
    private float _maxHealth;

    public Health(float maxHealth)
    {
        _maxHealth = maxHealth;
        _health = _maxHealth;
    }

    public float CurrentHealth => _health;

    public float MaxHealth => _maxHealth;

    public float Damage(float damage)
    {
        return _health = Mathf.Max(0, _health - damage);
    }
}
