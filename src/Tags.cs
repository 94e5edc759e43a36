/*
 * Constant tag strings matched against GameObject tags, so each must match a tag defined in the
 * project.
 */
using UnityEngine;

public class Tags
{
	//Tags
	public const string BUTTON = "Button";
    public const string LEVEL = "Level";
    public const string WORLD = "World";
    public const string POPUP = "Popup";
    public const string BANNER = "Banner";
    public const string DONATE_VALUE = "DonateValue";

    public const string DOT_COLOR = "DotColor";
    public const string DOT_SHAPE = "DotShape";
}
