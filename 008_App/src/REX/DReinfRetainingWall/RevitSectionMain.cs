/*
 * Public data holder for a section: an integer type code plus double dimension fields, which the
 * empty constructor leaves at zero.
 */
namespace REX.DReinfRetainingWall;


public class RevitSectionMain
{
	public int Section_Type;

	public double Section_b;

	public double Section_h;

	public double Section_h1;

	public double Section_tf1;

	public double Section_tf2;

	public double Section_tw;

	public double Section_bf1;

	public double Section_bf2;

	public double Section_b2;

	public double Section_w1;

	public double Section_w2;

	public double Section_rad;

	public RevitSectionMain()
	{
	}
}
