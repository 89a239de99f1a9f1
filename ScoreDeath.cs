/*
 * Reads the last score and the high score from PlayerPrefs on Start, shows both, and saves the
 * score as the new high score when it is higher.
 */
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
		// Keys that are missing read as 0.
		currentscore = PlayerPrefs.GetInt("score");
		highscore = PlayerPrefs.GetInt("highscore");
		score.text = "Score: "+currentscore ;
		// Max shows the new best before it is saved below.
		high.text = "High Score: "+Math.Max(currentscore, highscore);
		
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
