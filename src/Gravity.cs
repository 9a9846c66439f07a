/// <summary>
/// Integer layout flags that combine by bitwise OR, plus composite values and masks built from them
/// to pick out the horizontal or vertical bits.
/// </summary>
public class Gravity
{
	public static int AXIS_SPECIFIED = 1;
	public static int AXIS_PULL_BEFORE = 2;
	public static int AXIS_PULL_AFTER = 4;
	public static int AXIS_CLIP = 8;
	/// <summary>
	/// The shifts put the axis flags in the low nibble or the one above it. For example,
	/// AXIS_SPECIFIED &lt;&lt; 4 gives 16.
	/// </summary>
	public static int AXIS_X_SHIFT = 0;
	public static int AXIS_Y_SHIFT = 4;

	public static int NO_GRAVITY = 0;

	public static int TOP = 48;

	public static int BOTTOM_LEFT = 80;

	public static int BOTTOM_RIGHT = 85;

	public static int START = 8388611;

	public static int END = 8388613;

	public static int LEFT = 3;

	public static int RIGHT = 5;

	public static int CENTER_VERTICAL = 16;

	public static int FILL_VERTICAL = 112;

	public static int CENTER_HORIZONTAL = 1;

	public static int FILL_HORIZONTAL = 7;

	/// <summary>
	/// Static initializers run in textual order, so composites must stay below their parts or they
	/// read 0. Here 16 | 1 gives 17.
	/// </summary>
	public static int CENTER = CENTER_VERTICAL | CENTER_HORIZONTAL;

	public static int FILL = FILL_VERTICAL | FILL_HORIZONTAL;

	public static int CLIP_VERTICAL = 128;

	public static int CLIP_HORIZONTAL = 8;

	public static int RELATIVE_LAYOUT_DIRECTION = 8388608;

	public static int HORIZONTAL_GRAVITY_MASK = CENTER_HORIZONTAL | FILL_HORIZONTAL | LEFT | RIGHT;

	/// <summary>
	/// ORing 16, 112, 48 and 80 gives 112.
	/// </summary>
	public static int VERTICAL_GRAVITY_MASK = CENTER_VERTICAL | FILL_VERTICAL | TOP | BOTTOM_LEFT;

	public static int DISPLAY_CLIP_VERTICAL = 268435456;

	public static int DISPLAY_CLIP_HORIZONTAL = 16777216;
	public static int RELATIVE_HORIZONTAL_GRAVITY_MASK = START | END;
}
