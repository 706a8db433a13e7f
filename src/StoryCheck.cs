/*
 * Tracks one story step with two flags that act as a handshake. Activate marks it running and not
 * done, and Finish marks it done only if it is running. CheckforComplete reports true once and
 * then resets both flags, so a second call returns false.
 */
using UnityEngine;

public class StoryCheck : MonoBehaviour
{
	public bool runningstory;

	public bool isdone;

	public string checkstring;

	private void Start()
	{
		this.runningstory = false;
		this.isdone = false;
		this.checkstring = string.Empty;
	}

	public void Activate()
	{
		this.runningstory = true;
		this.isdone = false;
	}

	public void Activate(string thestring)
	{
		this.checkstring = thestring;
		this.Activate();
	}

	/// <summary>
	/// Returns false and changes nothing if Activate was never called.
	/// </summary>
	public bool Finish()
	{
		bool result = false;
		if (this.runningstory)
		{
			this.isdone = true;
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Unlike Finish, this forces completion whether or not the step was running, and clears
	/// checkstring.
	/// </summary>
	public bool FinishString()
	{
		this.checkstring = string.Empty;
		this.runningstory = true;
		this.isdone = true;
		return true;
	}

	public bool CheckforComplete()
	{
		bool result = false;
		if (this.runningstory && this.isdone)
		{
			result = true;
			this.runningstory = false;
			this.isdone = false;
		}
		return result;
	}
}
