using UnityEngine;

public class Language  {

	//constant : no of language support 
	public const int ENGLISH = 0;

}
