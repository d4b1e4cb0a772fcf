/*
 * Holds a character's animal, health and navigation, runs whatever strategy it has been given each
 * frame, drives locomotion animation from agent velocity, and applies damage reduced by
 * resistance. Initialize must run before UpdateStats or Damage, because it assigns the agent and
 * the health. The player is initialized through injection; other characters are initialized by
 * whoever spawns them.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using Zenject;

public class Character : MonoBehaviour
{
	[SerializeField] private bool canControll;
	[SerializeField] private bool isFriend;
	[SerializeField] private bool isPlayer;
	[SerializeField] private CharacterConfig config;

	[SerializeField] private AudioSource walkSound;


	private BaseStrategy _strategy;
	private NavMeshAgent _agent;
	private Health _health;
	private Animator _animator;
	private Animal _animal;
	private float forward;
	private float right;
	
	public float MaxHealth => _health.MaxHealth;
	public float Health => _health.CurrentHealth;
	public Animal Animal => _animal;
	public CharacterConfig Config => config;

	public bool isControllable
	{
		get
		{
			return canControll;
		}
	}

	public NavMeshAgent Agent => _agent;

	public Animator Animator => _animator;

	public bool IsHasStrategy => _strategy != null;

	public event Action<bool> OnSelect;
	public event Action OnDeath;
	public event Action<float> OnGetDamage;

	[Inject]
	private void Construct(Animals animals)
	{
        if (isPlayer)
        {
			Initialize(animals.selectedAnimal);
        }
	}

	public void Initialize(Animal animal)
    {
		_animal = animal;
		Instantiate(_animal.View.animalPrefab, transform);
		// The animator is looked up after the model is spawned, so one on the model can be found.
		_animator = GetComponentInChildren<Animator>();
		_agent = GetComponent<NavMeshAgent>();
		UpdateStats();
	}

	public void UpdateStats()
    {
		// Without an animal, health falls back to 30 and speed to 3.5. Acceleration is speed times
		// its scaler, so speed 4 with scaler 2 gives 8.
		_health = new Health(_animal != null ? config.healthScaler * _animal.GetHealth() * _animal.View.healthScale : 30);
		_agent.speed = _animal != null ? config.speedScaller * _animal.GetSpeed() * _animal.View.speedScale : 3.5f;
		_agent.acceleration = _agent.speed * config.accelerationAtSpeedScaller;
    }

	public void Update()
	{
        if (_animator != null)
        {
			// Speeds of 1 or more read as a full forward blend.
			forward = Mathf.Clamp01(_agent.velocity.magnitude);
			_animator.SetFloat("Forward", forward);
			if (forward < 0.01f)
			{
                if (walkSound.isPlaying)
                {
					walkSound?.Stop();
                }
                _animator.SetFloat("Right", 0);
			}
			else
			{
				if(!walkSound.isPlaying)
                {
					walkSound?.Play();
                }
				var target = _agent.steeringTarget;
				target.y = transform.position.y;

				// The steering angle is clamped to 30 degrees either side and scaled to -1..1, so
				// 15 degrees gives 0.5. MoveTowards then eases Right toward it at animatorSpeed
				// per second.
				var angle = Mathf.Clamp(Vector3.SignedAngle(transform.forward, Vector3.Normalize(target - transform.position), transform.up), -30f, 30f) / 30f;
				right = Mathf.MoveTowards(right, angle, config.animatorSpeed * Time.deltaTime);
				_animator.SetFloat("Right", right);
			}
		}
		// A finished strategy is ended and cleared before ticking, so it never gets an update
		// after reporting that it is done.
		if (_strategy != null && _strategy.CheckEndStrategy())
		{
			_strategy.EndStrategy();
			_strategy = null;
		}

		_strategy?.Update();
	}

	public void DealDamage(Character target)
    {
		target.Damage(config.damageScaller * Animal.GetDamage() * Animal.View.damageScale);
    }

	public void Damage(float damage)
    {
		var resistance = _animal != null ? _animal.GetResistance() : 5;
		// Damage is divided by resistance plus one: 10 damage at resistance 2 removes about 3.33
		// health and reports 4 to listeners.
		var newDamage = damage * Mathf.Clamp01(1.0f / (resistance + 1));
		_health.Damage(newDamage);
		OnGetDamage?.Invoke(Mathf.Ceil(newDamage));
		// An exact zero test works because Health clamps at zero. Non-friends also decrement the
		// wave's enemy count.
		if (_health.CurrentHealth == 0)
        {
			if (!isFriend)
            {
				GameCycle.Instance.EnemyIsDestroyed();
			}
			OnDeath?.Invoke();    
        }
    }

    public void Select()
    {
		OnSelect?.Invoke(true);
    }

	public void Deselect()
    {
		OnSelect?.Invoke(false);
    }

	public void SetStrategy(BaseStrategy strategy)
    {
		// The old strategy is ended first, so it can restart the agent.
		_strategy?.EndStrategy();
		_strategy = strategy;
    }
}
