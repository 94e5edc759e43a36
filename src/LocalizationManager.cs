/*
 * Declares an empty LocalizationManager that inherits everything from
 * Singleton<LocalizationManager>.
 */
using UnityEngine;

public class LocalizationManager : Singleton<LocalizationManager>  {

}
