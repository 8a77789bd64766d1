using UnityEngine;
using UnityEngine.UI;
public class LoadingPercentage1 : MonoBehaviour 
{
	float Fill_Amount;
	public Text _MyText;
	// Use this for initialization
	void Start () 
	{
		Fill_Amount = 0;
		_MyText.text="0%"; 
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (TaptoContinue.async1 != null) 
		{
			// Progress halts at 0.9 until activation, so adding 0.1 fills the bar, while the label
			// reads 90%.
			GetComponent<Image> ().fillAmount= TaptoContinue.async1.progress+0.1f;
			_MyText.text = Mathf.Floor (TaptoContinue.async1.progress*100).ToString () + "%";
		}
	}
}
