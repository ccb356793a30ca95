// Stands in for Rotorz Tile System's TileData: what is painted in one cell (by which brush).
namespace Rotorz.Tile
{
	public class TileData
	{
		public Brush brush;

		/// <summary>Nothing is painted in the cell.</summary>
		public bool Empty { get { return brush == null; } }
	}
}
