/*
 * Declares an empty abstract base class that EnglishStrings extends without adding members.
 */
using UnityEngine;

public abstract class BaseStrings  {

}
