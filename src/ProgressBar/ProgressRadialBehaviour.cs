/*
 * Animates a radial Image fill toward a target fraction held in m_Value (0 to 1), moving the shown
 * TransitoryValue by ProgressSpeed per second each frame. Value, the percentage setter and the
 * increment and decrement methods change only the target, and Update moves the fill and optional
 * text toward it. When enabled, OnCompleteMethods fires once the fill comes to rest at full.
 */
using UnityEngine;
using UnityEngine.UI;
using ProgressBar.Utils;

namespace ProgressBar
{
    [RequireComponent(typeof(Image))]
    public class ProgressRadialBehaviour : MonoBehaviour, IIncrementable, IDecrementable
    {
		private Image m_Fill;                      

		private float m_Value;

		[SerializeField]
		public Text AttachedText;	
		public bool UpdateAttachedText = false;	

		public float ProgressSpeed;
		public float Value {
			// Reports the target as a rounded percentage, so an m_Value of 0.456 reads as 46.
			get{return Mathf.Round(m_Value * 100f);}
			set{SetFillerSizeAsPercentage(value);}
		}


		public float TransitoryValue {
			get;
			private set;
		}


		public bool TriggerOnComplete = false;



		[SerializeField]
		OnCompleteEvent OnCompleteMethods;


		public bool isDone{
			get{return m_Value == 1f;}
		}


		public bool isPaused{
			get{return TransitoryValue == m_Value;}
		}

			
		void Start()
		{
			UpdateAttachedText = true;

			m_Fill = GetComponent<Image> ();
			// TransitoryValue starts at 0, so with the target set to full the fill animates from
			// empty to full unless another script changes the target first.
			m_Value = 1;
			SetFillerSize(0);
		}


		void Update()
		{
			// The body runs only while the fill is still moving, so OnComplete fires once per
			// arrival at 1 rather than every frame.
			if(TransitoryValue != m_Value)
			{
				float difference = m_Value - TransitoryValue;

				if(difference > 0)
				{
					TransitoryValue += ProgressSpeed * Time.deltaTime;
					if(TransitoryValue >= m_Value)
					{
						// Snaps to the target when a frame's step overshoots it.
						TransitoryValue = m_Value;
					}
				}
				else if(difference < 0)
				{
					TransitoryValue -= ProgressSpeed * Time.deltaTime;
					if(TransitoryValue <= m_Value)
					{
						TransitoryValue = m_Value;
					}
				}

				// Clamp Fill Value:
				if(TransitoryValue >= 1)
				{
					TransitoryValue = 1;
				}
				else if(TransitoryValue < 0)
				{
					TransitoryValue = 0;
				}

				SetFillerSize(TransitoryValue);

				if(TriggerOnComplete && isPaused && isDone)
				{
					OnComplete();
				}
			}
		}

        
		public void SetFillerSize(float fill)
		{
			
			// Making sure the UIText (if attached)ints Value for accuracy (when User has Ability To Change The Value by other Scripts)
			if(AttachedText && UpdateAttachedText == true)
			{
				AttachedText.text = Mathf.RoundToInt(fill * 100) + " %";
			}
			
			m_Fill.fillAmount = fill;
		}


		public void SetFillerSizeAsPercentage(float Percent)
		{
			// Input is in percent and clamped, so 150 gives a target of 1.
			m_Value = Percent / 100;

			// Clamp Fill Value:
			if(m_Value < 0)
			{
				m_Value = 0;
			}
			else if(m_Value > 1)
			{
				m_Value = 1;
			}
		}


		public void OnComplete()
		{	
			OnCompleteMethods.Invoke();
		}

        #region Interface Implementation

		public void IncrementValue(float inc)
		{
			// The amount is in percentage points, so 25 adds 0.25 to the target.
			m_Value += inc / 100;
			// Clamp Fill Value:
			if(m_Value > 1)
			{
				m_Value = 1;
			}
		}


		public void DecrementValue(float dec)
		{
			m_Value -= dec / 100;
			// Clamp Fill Value:
			if(m_Value < 0)
			{
				m_Value = 0;
			}
		}

        #endregion
    }

}
