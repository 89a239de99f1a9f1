/*
 * Finishes a level when the player enters this trigger. It shows a level-complete or epic-win
 * banner, saves progress in PlayerPrefs, and runs a timed coroutine that ends by opening the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelCompleteActivado : MonoBehaviour
{
    public GameObject LevelComplete;
    public GameObject MenuUI;
    public int DesactivarNivel;
    public ScoreManager scoreManager;
    private float porcentaje;

    public CameraFollow CameraFollow;
    public GameObject Regalo;
    public GameObject Vida;

    public GameObject TextoLevelComplete;
    public GameObject TextoEpicWin;
    public string nivel;
    public Image spriteRayo;
    public string EWActivarNivel;


    void Start()
    {
        LevelComplete.SetActive(false);
    }
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D cambio)
    {
        if (cambio.tag == "Player")
        {
            // A stored 1 under the key named by nivel selects the epic-win banner with a red bolt
            // and sets the flag named by EWActivarNivel. Any other value shows the normal banner
            // with a white bolt.
            if (PlayerPrefs.GetInt(nivel) == 1)
            {
                TextoEpicWin.SetActive(true);
                TextoLevelComplete.SetActive(false);
                spriteRayo.color = Color.red;
                PlayerPrefs.SetInt(EWActivarNivel, 1);
            }
            else
            {
                TextoLevelComplete.SetActive(true);
                TextoEpicWin.SetActive(false);
                spriteRayo.color = Color.white;
            }

            scoreManager.scoreCount = 100f;
            
            CameraFollow.activarseButton = false;
            // Only a level number higher than the stored "win" value counts as new progress. For
            // example, with win at 3, level 4 stores 4, hides the player and adds 10 hearts.
            // Replaying level 2 only runs the short sequence.
            if (DesactivarNivel > PlayerPrefs.GetInt("win"))
            {
                StartCoroutine("rutina");
                PlayerPrefs.SetInt("win", DesactivarNivel);
                cambio.gameObject.SetActive(false);
                PlayerPrefs.SetInt("corazon", PlayerPrefs.GetInt("corazon") + 10);
                PlayerPrefs.SetInt("btnTutorial", 1);
            }
            else
            {
                StartCoroutine("rutinaNormal");
            }
        }
    }

    
    /// <summary>
    /// The banner appears at once, the gift at 1.2 s and the life at 1.6 s. Both are hidden and the
    /// menu is shown at 3.3 s.
    /// </summary>
    IEnumerator rutina()
    {   
        LevelComplete.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        Regalo.SetActive(true);
        yield return new WaitForSeconds(0.4f);
        Vida.SetActive(true);
        yield return new WaitForSeconds(1.7f);
        Vida.SetActive(false);
        Regalo.SetActive(false);
        MenuUI.SetActive(true);
    }

    /// <summary>
    /// Waits 2.3 seconds, then shows the menu without any reward animation.
    /// </summary>
    IEnumerator rutinaNormal()
    {
        LevelComplete.SetActive(true);
        yield return new WaitForSeconds(2.3f);
        MenuUI.SetActive(true);
    }

}
