/*
 * Shows the stored energy and heart counts every frame, and replaces the energy display with an
 * infinity icon while the "infinito" flag is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Informacion : MonoBehaviour {

    public Text Energia;
    public Text Corazones;

    public GameObject Energiaa;
    public GameObject IconoInfinito;


    void Start ()
    {
        // Writes back the stored flag, or 0 when the key is absent, so that the key exists before
        // Update reads it.
        int infinito = PlayerPrefs.GetInt("infinito",0);
        PlayerPrefs.SetInt("infinito", infinito);

	}
	
    void Update()
    {   
        
        Energia.text = string.Empty + PlayerPrefs.GetInt("energia");
        Corazones.text = string.Empty + PlayerPrefs.GetInt("corazon");
        
        // Any value other than 0 or 1 leaves both objects unchanged.
        if (PlayerPrefs.GetInt("infinito") == 1)
        {
            IconoInfinito.SetActive(true);
            Energiaa.SetActive(false);
        }
        else if(PlayerPrefs.GetInt("infinito") == 0)
        {
            Energiaa.SetActive(true);
            IconoInfinito.SetActive(false);
        }



	}
}
