using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ScoreDeath :  MonoBehaviour{
	   public int currentscore;
	   public int highscore;
	   public Text score;
	   public Text high;
		public virtual void Start() {
		currentscore = PlayerPrefs.GetInt("score");
		// The label is set from the value read before saving, so a new best score shows the old
		// high score on this screen.
		highscore = PlayerPrefs.GetInt("highscore");
		score.text = "Score: "+currentscore ;
		high.text = "High Score: "+highscore;
		
		// Ties are not saved.
		if(currentscore>highscore ){
			PlayerPrefs.SetInt("highscore",currentscore );
			PlayerPrefs.Save();
			
		}
	 }
	 public virtual void restart() {
		 
	 }
	 public virtual void Update() {
	 
	 }
	 public virtual void Main() {
		  
	 }
}
