/*
 * Turns mouse input into camera movement, character selection and orders. Left clicks select or
 * clear a character and keep a highlight effect under it through a coroutine. Right clicks give
 * the selected controllable character an ability, attack or walk strategy. An ability passed to
 * SelectAblillity waits for the next right click. Init and Dispose must be paired so the five
 * input handlers are added once and removed.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.VFX;
using Zenject;

public class Controller : IDisposable
{
	public VisualEffect effect;
	private InputManager _inputManager;
	private Transform _camera;

	private ActiveAbility _activeAbillity;
	private Character _selectedCharacter;
	private Coroutine _effectCorotine;
	public Character Character => _selectedCharacter;
	public Action<Animal> OnSelectEnimal;
	private bool _middleButtonActive;


	[Inject]
	private Controller(InputManager iManager, [Inject(Id = "Camera")] Transform cam)
	{
        _camera = cam;
		_inputManager = iManager;
	}

	public void LoadHightLightEffect(VisualEffect effect)
    {
		this.effect = effect;
    }

	public void Init()
	{
		_inputManager.OnLeftMouseButton += LeftMouseUse;
		_inputManager.OnRightMouseButton += RightMouseUse;
		_inputManager.OnMouseScroll += MouseScroll;
		_inputManager.OnMouseDelta += MouseDelta;
		_inputManager.OnMouseMiddleButton += MouseMiddleButton;
	}

	public void Dispose()
	{
		_inputManager.OnLeftMouseButton -= LeftMouseUse;
		_inputManager.OnRightMouseButton -= RightMouseUse;
		_inputManager.OnMouseScroll -= MouseScroll;
		_inputManager.OnMouseDelta -= MouseDelta;
		_inputManager.OnMouseMiddleButton -= MouseMiddleButton;
	}

	public void MouseScroll(float dir)
	{
		// Moves along the view direction and keeps the height within 2 to 100; horizontal movement
		// is not limited.
		var camNewPos = _camera.position + _camera.forward * dir;
		camNewPos.y = Mathf.Clamp(camNewPos.y, 2, 100);
		_camera.position = camNewPos;
	}

	public void MouseMiddleButton(bool isActive)
    {
		_middleButtonActive = isActive;
    }

	public void MouseDelta(Vector2 delta)
    {
		if (_middleButtonActive)
        {
			// Panning runs only while the middle button is held. Mouse Y maps to negative world X
			// and mouse X to world Z, scaled by frame time.
			_camera.position += new Vector3(-delta.y, 0, delta.x) * Time.deltaTime;
        }
    }

	private void OnDeathDeselect()
    {
		// Stops the highlight when the selected character dies and removes this handler from its
		// death event.
		effect.Stop();
		_selectedCharacter.OnDeath -= OnDeathDeselect;
    }

	public void LeftMouseUse(bool isDowned)
	{
		// Clicks over UI are ignored. The ray reaches 1000 units on every layer and skips
		// triggers.
		if (isDowned && !EventSystem.current.IsPointerOverGameObject())
		{
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Mouse.current.position.ReadValue()), out RaycastHit hit, 1000, -1, QueryTriggerInteraction.Ignore))
			{
				// Any hit cancels a pending ability.
				_activeAbillity = null;
				if (hit.collider.TryGetComponent(out Character character))
				{
					// Before switching, the previous selection is deselected, its highlight
					// coroutine is stopped and its death handler is removed. This way, that
					// character's death cannot stop the new highlight.
					if(_selectedCharacter != null)
						_selectedCharacter?.Deselect();
					if (_selectedCharacter != null)
						_selectedCharacter?.StopCoroutine(_effectCorotine);
				    if (_selectedCharacter != null)
						_selectedCharacter.OnDeath -= OnDeathDeselect;


					_selectedCharacter = character;
					_selectedCharacter?.Select();
					// The coroutine runs on the selected character, so it also ends when that
					// character is destroyed.
					_effectCorotine = _selectedCharacter.StartCoroutine(SetEffectPos(_selectedCharacter.transform));
					_selectedCharacter.OnDeath += OnDeathDeselect;
					OnSelectEnimal?.Invoke(_selectedCharacter.Animal);
				}
				else
				{
					if (_selectedCharacter != null)
						_selectedCharacter?.Deselect();
					if (_selectedCharacter != null)
						_selectedCharacter?.StopCoroutine(_effectCorotine);
					if (_selectedCharacter != null)
						_selectedCharacter.OnDeath -= OnDeathDeselect;

					// Clicking anything that is not a character clears the selection and passes
					// null to listeners.
					effect.Stop();
					_selectedCharacter = null;
					OnSelectEnimal?.Invoke(null);
				}
			}
		}
	}

	public void RightMouseUse(bool isDowned)
	{
		if (isDowned)
		{
			if (Physics.Raycast(Camera.main.ScreenPointToRay(Mouse.current.position.ReadValue()), out RaycastHit hit, 1000, -1, QueryTriggerInteraction.Ignore))
			{
				if (_selectedCharacter != null && _selectedCharacter.isControllable)
				{
					if(_activeAbillity != null)
                    {
						// A character ability needs another character under the cursor. Otherwise
						// no order is given and the ability stays pending.
						if(_activeAbillity is ToCharacterAbillity && hit.collider.TryGetComponent(out Character target) && target != _selectedCharacter)
						{
							_selectedCharacter.SetStrategy(new UseToCharacterSkillStrategy(_selectedCharacter, target,_activeAbillity as ToCharacterAbillity));
							_activeAbillity = null;
						}
						else
						if(_activeAbillity is ToRandomPosAbillity)
						{
							_selectedCharacter.SetStrategy(new WorldPosStrategy(_selectedCharacter,hit.point, _activeAbillity as ToRandomPosAbillity));
							_activeAbillity = null;
						}
					}
                    else
                    if (hit.collider.TryGetComponent(out Character enemy) && enemy != _selectedCharacter) //attack:
					{
						_selectedCharacter.SetStrategy(new AttackStrategy(_selectedCharacter, enemy, _selectedCharacter.Config));
					}
                    else
						if(enemy != _selectedCharacter)
							_selectedCharacter.SetStrategy(new WalkStrategy(hit.point, _selectedCharacter.Agent));
				}
			}
		}
	}

	private IEnumerator SetEffectPos(Transform to)
    {
		// Loops until stopped, placing the effect one unit below the character each frame.
		effect.Play();
        while (true)
        {
			effect.transform.position = to.position + Vector3.down;
			yield return null;
        }
    }

	public void SelectAblillity(ActiveAbility abillity)
    {
		_activeAbillity = abillity;
    }
}
