// Stands in for Rotorz Tile System's Brush: what paints tiles; its category groups brushes.
namespace Rotorz.Tile
{
	public class Brush
	{
		public int category;
	}
}
