// Stands in for Rotorz Tile System (Rotorz.Tile): the tile map the level designer paints, which
// the game turns into its navigation grid. The levels' painted maps are not here, so a tile system
// is an open field: RowCount x ColumnCount cells, each painted with the default brush, category 1
// (the game's nav tag ALL, the ground every unit walks; untiled cells are tag 0, unwalkable).
using UnityEngine;

namespace Rotorz.Tile
{
    public class Brush
    {
        public int category;
    }

    public class TileData
    {
        public Brush brush;

        public bool Empty { get { return brush == null; } }
    }

    public class TileSystem : MonoBehaviour
    {
        public int RowCount = 64;
        public int ColumnCount = 64;
        public Vector3 CellSize = new Vector3(1f, 1f, 1f);

        static readonly Brush default_brush = new Brush { category = 1 };
        TileData[,] tiles;

        public TileData GetTileOrNull(int row, int column)
        {
            if (row < 0 || column < 0 || row >= RowCount || column >= ColumnCount)
                return null;
            if (tiles == null || tiles.GetLength(0) != RowCount || tiles.GetLength(1) != ColumnCount)
            {
                tiles = new TileData[RowCount, ColumnCount];
                for (int r = 0; r < RowCount; ++r)
                    for (int c = 0; c < ColumnCount; ++c)
                        tiles[r, c] = new TileData { brush = default_brush };
            }
            return tiles[row, column];
        }
    }
}
