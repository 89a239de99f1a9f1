/*
 * Localises a level's UI images once, at startup, by swapping in Spanish or English sprites
 * according to the device's system language. Start reads Application.systemLanguage and assigns
 * the matching sprite to each Image field. Nothing is reassigned after that.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdiomaNivel1 : MonoBehaviour

{
    //IMAGE
    public Image m_Image;
    public Image m_Image2;
    public Image m_ImageCompra;
    public Image TextoEnergia;
    public Image TextGratisRevivir;
    public Image TextGratisRevivir2;
    public Image BtnRevivir;

    //SPRITES
    public Sprite espanish;
    public Sprite english;

    public Sprite CompraSpanish;
    public Sprite CompraEnglish;

    public Sprite TextSpanish;
    public Sprite TextEnglish;

    public Sprite TextGratisEspanish;
    public Sprite TextGratisEnglish;

    public Sprite BtnRevivirSpanish;
    public Sprite BtnRevivirEnglish;



    void Start()
    {
        // Spanish and Portuguese use the Spanish sprite set, while English, Japanese and German
        // use the English set. Any other language leaves every image with the sprite it already
        // has in the scene.
        if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            m_Image.sprite = espanish;
            m_Image2.sprite = espanish;
            m_ImageCompra.sprite = CompraSpanish;
            TextoEnergia.sprite = TextSpanish;
            TextGratisRevivir.sprite = TextGratisEspanish;
            BtnRevivir.sprite = BtnRevivirSpanish;
        }
        else if (Application.systemLanguage == SystemLanguage.English)
        {
            m_Image.sprite = english;
            m_Image2.sprite = english;
            m_ImageCompra.sprite = CompraEnglish;
            TextoEnergia.sprite = TextEnglish;
            TextGratisRevivir.sprite = TextGratisEnglish;
            BtnRevivir.sprite = BtnRevivirEnglish;
        }
        else if(Application.systemLanguage == SystemLanguage.Portuguese)
        {
            // Portuguese makes the same six assignments as the Spanish branch.
            m_Image.sprite = espanish;
            m_Image2.sprite = espanish;
            m_ImageCompra.sprite = CompraSpanish;
            TextoEnergia.sprite = TextSpanish;
            TextGratisRevivir.sprite = TextGratisEspanish;
            BtnRevivir.sprite = BtnRevivirSpanish;
        }
		else if(Application.systemLanguage == SystemLanguage.Japanese)
        {
            // The Japanese and German branches set only the first four images, so
            // TextGratisRevivir and BtnRevivir keep their scene sprites.
            m_Image.sprite = english;
            m_Image2.sprite = english;
            m_ImageCompra.sprite = CompraEnglish;
            TextoEnergia.sprite = TextEnglish;
        }
        else if (Application.systemLanguage == SystemLanguage.German)
        {
            m_Image.sprite = english;
            m_Image2.sprite = english;
            m_ImageCompra.sprite = CompraEnglish;
            TextoEnergia.sprite = TextEnglish;
        }

    }


    void Update()
    {

    }
}
