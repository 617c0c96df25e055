/*
 * Sets the scene's skybox, ambient colour and fog, stepping through six presets in turn. The
 * preset index is kept in PlayerPrefs and moved on in Awake, so each time an object with this
 * component is created, the next look is used.
 */
using UnityEngine;

public class bolumayarlama : MonoBehaviour {
 /// <summary>
 /// Preset index, 0 to 5, matching the value just saved.
 /// </summary>
 private int kacinciskybox;

    void Awake()
    {

        if (PlayerPrefs.HasKey("kacinciskybox"))
        {
            // Wraps 5 back to 0 and otherwise adds one, so a stored 3 becomes 4 and loads skybox5.
            if(PlayerPrefs.GetInt("kacinciskybox")==5)
            kacinciskybox = 0;
            else
            kacinciskybox = PlayerPrefs.GetInt("kacinciskybox")+1;
            PlayerPrefs.SetInt("kacinciskybox", kacinciskybox);
        }
        else
        {
            // The very first run starts at preset 1, not 0.
            kacinciskybox = 1;
            PlayerPrefs.SetInt("kacinciskybox", 1);
        }

        

        // Presets 0 to 4 each load a skybox material by name from a Resources folder and use the
        // same fog range, 75 to 150.
        if (kacinciskybox == 0)
        {
            RenderSettings.skybox = (Resources.Load("skybox1", typeof(Material)) as Material);
            RenderSettings.ambientSkyColor = new Color(125f/255f, 108/255f, 91f/255f, 1f);
            RenderSettings.fogColor = new Color32(85, 52, 44, 255);
            RenderSettings.fogStartDistance = 75;
         RenderSettings.fogEndDistance = 150;
		}
		else if (kacinciskybox == 1)
        {
            RenderSettings.skybox = (Resources.Load("skybox2", typeof(Material)) as Material);
            RenderSettings.ambientSkyColor = new Color(163f / 255f, 150f / 255f, 136f / 255f, 1f);
            RenderSettings.fogColor = new Color32(179, 163, 146, 255);
            RenderSettings.fogStartDistance = 75;
        RenderSettings.fogEndDistance = 150;
		}
		else if (kacinciskybox == 2)
        {
            RenderSettings.skybox = (Resources.Load("skybox3", typeof(Material)) as Material);
            RenderSettings.ambientSkyColor = new Color(223 / 255f, 223 / 255f, 223 / 255f, 1f);
            RenderSettings.fogColor = new Color32(231, 239, 254, 255);
        RenderSettings.fogStartDistance = 75;
        RenderSettings.fogEndDistance = 150;
		}
		else if (kacinciskybox == 3)
        {
            RenderSettings.skybox = (Resources.Load("skybox4", typeof(Material)) as Material);
            RenderSettings.ambientSkyColor = new Color(168 / 255f, 159 / 255f, 148 / 255f, 1f);
            RenderSettings.fogColor = new Color32(176, 154, 130, 255);
        RenderSettings.fogStartDistance = 75;
        RenderSettings.fogEndDistance = 150;
		}
		else if (kacinciskybox == 4)
        {
            RenderSettings.skybox = (Resources.Load("skybox5", typeof(Material)) as Material);
            RenderSettings.ambientSkyColor = new Color(142 / 255f, 142 / 255f, 142 / 255f, 1f);
            RenderSettings.fogColor = new Color32(220, 204, 196, 255);
        RenderSettings.fogStartDistance = 75;
        RenderSettings.fogEndDistance = 150;
		}
		else if (kacinciskybox == 5)
        {
            // Preset 5 keeps whatever skybox the scene already has and sets a grey tone with much
            // nearer fog, from 6.45 to 72.7.
            RenderSettings.ambientSkyColor = new Color(191/255f, 191 / 255f, 191/ 255f, 1f);
            RenderSettings.fogColor = new Color32(191,191,191, 255);
			RenderSettings.fogStartDistance = 6.45f;
			RenderSettings.fogEndDistance =   72.7f;

		}
    }
}
