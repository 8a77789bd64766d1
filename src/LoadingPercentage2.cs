using UnityEngine;
using UnityEngine.UI;
public class LoadingPercentage2 : MonoBehaviour 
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
		if (gamplaymanager.async1 != null) 
		{
			GetComponent<Image> ().fillAmount= gamplaymanager.async1.progress+0.1f;
			// Both add 0.1, so when progress halts at 0.9 the bar is full and the label reads
			// 100%.
			_MyText.text = Mathf.Floor ((gamplaymanager.async1.progress+0.1f)*100).ToString()+"%";
		}
	}
}
