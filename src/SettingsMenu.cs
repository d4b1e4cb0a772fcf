/*
 * Binds each listed slider to a PlayerPrefs float key. Saved values are restored on start, and
 * every later change is written and saved at once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class SliderSavePair
{
    public Slider slider;
    public string saveKey;
}

public class SettingsMenu : MonoBehaviour
{
    [SerializeField] private List<SliderSavePair> sliderSavePairs = new List<SliderSavePair>();

    PanelShower panelShower;

    private void Start()
    {
        panelShower = gameObject.GetComponent<PanelShower>();
        foreach (SliderSavePair pair in sliderSavePairs)
        {
            if (PlayerPrefs.HasKey(pair.saveKey))
            {
                pair.slider.value = PlayerPrefs.GetFloat(pair.saveKey);
            }

            // The listener is added after the restore, so assigning the saved value does not write
            // it back.
            pair.slider.onValueChanged.AddListener(value => OnSliderValueChanged(pair, value));
        }
    }

    private void OnSliderValueChanged(SliderSavePair pair, float value)
    {
        SaveSliderValue(pair, value);
    }

    private void SaveSliderValue(SliderSavePair pair, float value)
    {
        PlayerPrefs.SetFloat(pair.saveKey, value);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Once Start has run, the restored values fire the listener and are saved again unchanged.
    /// </summary>
    public void LoadAllSavedValues()
    {
        foreach (SliderSavePair pair in sliderSavePairs)
        {
            if (PlayerPrefs.HasKey(pair.saveKey))
            {
                pair.slider.value = PlayerPrefs.GetFloat(pair.saveKey);
            }
        }
    }
}
