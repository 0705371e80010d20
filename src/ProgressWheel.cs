/*
 * Loops an Image fill from empty to full at 0.5 per second while isStartProgress is true, jumping
 * back to 0 once it passes 1; instance holds the last wheel to run Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressWheel : MonoBehaviour {
	private float angle;

	public Image m_Fill;

	public static ProgressWheel instance;

	public bool isStartProgress;
	// Use this for initialization
	void Start () {
		isStartProgress = true;
		instance = this;
		m_Fill.fillAmount = 0;
		angle = 0;

		Debug.Log ("Angle : "+angle);
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isStartProgress){
			angle = angle + 0.5f * Time.deltaTime;
			if (this.angle < 0) {
				this.angle = 0;
			}
			if (this.angle > 1f) {
				this.angle = 0;
			}
			this.m_Fill.fillAmount = this.angle;
		}

	}
}
