/*
 * Sets the on-screen instructions from the device's system language, once, when the object starts.
 * The same sprite goes to both renderers, and the left and right texts are replaced. Spanish,
 * English, Portuguese, Japanese and German each have their own texts; any other language leaves
 * the sprites and texts as set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdiomaInstrucion : MonoBehaviour {
	//-----------------------------------------------------------------------------------------------
	//Cambiar las instrucciones segun el idioma
	//-----------------------------------------------------------------------------------------------
	public SpriteRenderer Presionar;
	public SpriteRenderer MantenerPresionado;
	/// <summary>
	/// The Spanish sprite is also used for Portuguese, and the English one for Japanese and German.
	/// </summary>
	public Sprite spanish1;
	public Sprite english1;
	public Text instruccionIzquierda;
	public Text instruccionDerecha;
	// Use this for initialization
	void Start () {
	
		// The \n breaks split each instruction over several lines.
		if(Application.systemLanguage == SystemLanguage.Spanish){
			Presionar.sprite = spanish1;
			MantenerPresionado.sprite = spanish1;
			instruccionIzquierda.text = "PRESIONE \nPARA \nVOLTEAR";
			instruccionDerecha.text = "MANTENER \nPRESIONADO \nY SOLTAR";
		}
		else if(Application.systemLanguage == SystemLanguage.English){
			Presionar.sprite = english1;
			MantenerPresionado.sprite = english1;
			instruccionIzquierda.text = "PRESS \nTO \nFLY";
			instruccionDerecha.text = "KEEP \nPRESSED \nAND RELEASE";
		}
		else if(Application.systemLanguage == SystemLanguage.Portuguese){
			Presionar.sprite = spanish1;
			MantenerPresionado.sprite = spanish1;
			instruccionIzquierda.text = "PRESSIONE \nPARA \nVIRAR";
			instruccionDerecha.text = "SEGURE \nE \nSOLTE";
		}
		else if(Application.systemLanguage == SystemLanguage.Japanese){
			Presionar.sprite = english1;
			MantenerPresionado.sprite = english1;
			instruccionIzquierda.text = "プッシュ \n フリップする";
			instruccionDerecha.text = "押し続ける \nとリリース";
		}
		else if(Application.systemLanguage == SystemLanguage.German){
			// German reuses the English sprite, so only its texts differ.
			Presionar.sprite = english1;
			MantenerPresionado.sprite = english1;
			instruccionIzquierda.text = "DRÜCKEN \nUM  \nUMZUDREHEN";
			instruccionDerecha.text = "BEHALTEN \nUND \nFREI";
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
