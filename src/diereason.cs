/*
 * Keeps six counters that Start zeroes and Update writes every frame into six Text fields, two
 * with a colon prefix and four with an X prefix.
 */
using UnityEngine;
using UnityEngine.UI;
 
public class diereason : MonoBehaviour {
 
	public int condi;
	public int soju;
	public int poka;
	public int lamen;
	public int energy;
	public int ti;
	public Text cond;
	public Text soj;
	public Text pok;
	public Text lame;
	public Text energ;
	public Text t;


	// Use this for initialization
	void Start () {
		// Zeroing here overrides any values set in the Inspector.
		condi = 0;
		
		soju = 0;
		
		poka = 0;
		
		lamen = 0;
		
		energy = 0;
		
		ti = 0;


		
	}
	
	// Update is called once per frame
	void Update () {

		cond.text = ":" + condi;
		
		soj.text = ":" + soju;
		
		pok.text = "X" + poka;
		
		lame.text = "X" + lamen;

		energ.text = "X" + energy;

		t.text = "X" + ti;
	}
}
