// Stands in for Rotorz Tile System's TileSystem: a grid of RowCount x ColumnCount cells of
// CellSize, holding the painted tile of each cell (row-major in 'tiles').
using UnityEngine;

namespace Rotorz.Tile
{
	public class TileSystem : MonoBehaviour
	{
		public int rowCount;
		public int columnCount;
		public Vector3 cellSize = Vector3.one;
		/// <summary>The cells' tiles, row by row; null where nothing is painted.</summary>
		public TileData[] tiles = new TileData[0];

		public int RowCount { get { return rowCount; } }
		public int ColumnCount { get { return columnCount; } }
		public Vector3 CellSize { get { return cellSize; } }

		/// <summary>The tile at the cell, or null outside the grid or where nothing is painted.</summary>
		public TileData GetTileOrNull(int row, int column)
		{
			if (row < 0 || row >= rowCount || column < 0 || column >= columnCount)
				return null;
			int i = row * columnCount + column;
			return i < tiles.Length ? tiles[i] : null;
		}
	}
}
