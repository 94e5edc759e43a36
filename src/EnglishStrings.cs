/*
 * Concrete subclass of BaseStrings that adds no members or behavior.
 */
using UnityEngine;

public class EnglishStrings : BaseStrings {

}
