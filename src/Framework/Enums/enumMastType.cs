/*
 * Four explicit values, Simplex zero through Quad three.
 */
namespace Veldazo
{
	public enum enumMastType
	{
		Simplex = 0,
		Duplex = 1,
		Triplex = 2,
		Quad = 3,
	}
}
