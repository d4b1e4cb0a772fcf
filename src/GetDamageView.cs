/*
 * Spawns a floating text for each hit the character takes, showing the amount and coloured by
 * sampling the gradient at damage times gradScale; with gradScale 0.02, a hit of 40 samples 0.8.
 */
using UnityEngine;

public class GetDamageView : MonoBehaviour
{
    [SerializeField] private Character character;
    [SerializeField] private TextSetter textPrefab;
    [SerializeField] private float gradScale;
    [SerializeField] private Gradient gradient;

    private void OnEnable()
    {
        character.OnGetDamage += VisualizeDamage;
    }

    private void OnDisable()
    {
        character.OnGetDamage -= VisualizeDamage;
    }

    private void VisualizeDamage(float damage)
    {
        var text = Instantiate(textPrefab);
        text.LoadData(character.transform, gradient.Evaluate(damage * gradScale), damage.ToString());
        text.Initialize();
    }
}
