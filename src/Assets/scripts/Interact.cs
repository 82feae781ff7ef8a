using UnityEngine;

public class Interact : MonoBehaviour
{
	public void wasTouched()
	{
	}

	public void wasUnTouched()
	{
	}

	public void setName(string pName)
	{
	}
}
