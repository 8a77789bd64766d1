using UnityEngine;
using UnityEngine.UI;
public class LoadingPercentage : MonoBehaviour 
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
		if (MenuManger.async2 != null) 
		{
			// Progress halts at 0.9 until activation, so adding 0.1 fills the bar, while the label
			// reads 90%.
			GetComponent<Image> ().fillAmount= MenuManger.async2.progress+0.1f;
			_MyText.text = Mathf.Floor (MenuManger.async2.progress*100).ToString () + "%";
		}
	}
}
