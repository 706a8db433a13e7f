/*
 * Registers up to 150 FMV objects and stamps each FMVManager with its slot index. In highintensity
 * mode, SetCurrentFMV keeps only the current FMV, its nextMovie and the end FMV active. DestroyAll
 * re-enables the FMVs, destroys them and then destroys itself.
 */
using UnityEngine;

public class FMVUnload : MonoBehaviour 
{
	public bool highintensity;
	public int currentFMV, nextFMV, endFMV, howmanyFMVs;
	public GameObject[] FMVs = new GameObject[150];

	// Use this for initialization
	void Start () 
	{
		howmanyFMVs = 0;
		for(int x = 0; x < 150; x++)
		{
			if(FMVs[x] != null)
			{
				// Begin later reports this index back through SetCurrentFMV.
				FMVs[x].GetComponent<FMVManager>().FMVnumber = x;
				howmanyFMVs++;
			}
		}
	}

	public void SetEndFMV(int whichFMV)
	{
		if(highintensity)
		{
			endFMV = whichFMV;
		}
	}

	public void SetCurrentFMV(int whichFMV)
	{
		if(highintensity)
		{

			for(int x = 0; x < howmanyFMVs; x++)
			{
				FMVs[x].SetActive (false);
			}
			FMVs[whichFMV].SetActive (true);
			FMVs[endFMV].SetActive (true);
			if(FMVs[whichFMV].GetComponent<FMVManager>().nextMovie != null)FMVs[whichFMV].GetComponent<FMVManager>().nextMovie.SetActive (true);
		}
	}

	public void DestroyAll()
	{
		if(highintensity)
		{
			for(int x = 0; x < howmanyFMVs; x++)
			{
				FMVs[x].SetActive (true);
			}
		}
		for(int x = 0; x < 150; x++)
		{

			if(FMVs[x] != null)Destroy(FMVs[x]);
		}
		Destroy(gameObject);
	}
}
