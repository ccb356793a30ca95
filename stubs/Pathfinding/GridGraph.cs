// Stands in for the A* Pathfinding Project's grid graph (GridGraph, GridNode, GraphNode, NavGraph,
// GraphCollision, GraphUpdateObject, GraphUpdateShape): a width x depth grid of nodes with
// walkability, tags, penalties and 8-neighbour connections (no corner cutting), searched by A*.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public abstract class GraphNode
    {
        public Vector3 position;
        public bool Walkable;
        public uint Tag;
        public uint Penalty;
        public uint Area;
        public uint GraphIndex;
    }

    public class GridNode : GraphNode
    {
        static readonly List<GridGraph> grids = new List<GridGraph>();

        public int NodeInGridIndex;
        public bool WalkableErosion;
        internal int connections;

        /// <summary>
        /// The AstarPath argument is ignored in this stub; the real node takes a node index from it
        /// and throws when it is null.
        /// </summary>
        public GridNode(AstarPath astar)
        {
        }

        public static void SetGridGraph(int graph_index, GridGraph graph)
        {
            while (grids.Count <= graph_index)
                grids.Add(null);
            grids[graph_index] = graph;
        }

        public static GridGraph GetGridGraph(uint graph_index)
        {
            return graph_index < grids.Count ? grids[(int)graph_index] : null;
        }

        public void ResetConnectionsInternal()
        {
            connections = 0;
        }

        internal bool HasConnection(int dir)
        {
            return (connections >> dir & 1) != 0;
        }
    }

    public abstract class NavGraph
    {
        public AstarPath active;
        public uint graphIndex;

        internal abstract NNInfo GetNearest(Vector3 pos, NNConstraint c, float max_dist);
        internal abstract void UpdateArea(GraphUpdateObject guo);
    }

    public class GraphCollision
    {
        public Matrix4x4 matrix;
        public float scale;

        public void Initialize(Matrix4x4 matrix, float scale)
        {
            this.matrix = matrix;
            this.scale = scale;
        }
    }

    public class GraphUpdateObject
    {
        public Bounds bounds;
        public bool updatePhysics = true;
        public bool requiresFloodFill = true;
        public bool modifyWalkability;
        public bool setWalkability;
        public bool updateErosion = true;
        public int addPenalty;
    }

    /// <summary>An area outlined by points on the XZ plane.</summary>
    public class GraphUpdateShape
    {
        public Vector3[] points;

        public bool Contains(Vector3 p)
        {
            if (points == null || points.Length < 3)
                return false;
            bool inside = false;
            for (int i = 0, j = points.Length - 1; i < points.Length; j = i++)
            {
                var a = points[i];
                var b = points[j];
                if ((a.z > p.z) != (b.z > p.z) && p.x < (b.x - a.x) * (p.z - a.z) / (b.z - a.z) + a.x)
                    inside = !inside;
            }
            return inside;
        }
    }

    public class GridGraph : NavGraph
    {
        public int width;
        public int depth;
        public float nodeSize = 1;
        public Vector2 size;
        public Vector3 center;
        public Matrix4x4 matrix;
        public GraphCollision collision;
        public GridNode[] nodes;

        // Neighbour order: 0..3 straight (-z, +x, +z, -x), 4..7 diagonal between i-4 and i-3.
        static readonly int[] dx = { 0, 1, 0, -1, 1, 1, -1, -1 };
        static readonly int[] dz = { -1, 0, 1, 0, -1, 1, 1, -1 };
        readonly float[] costs = new float[8];
        float origin_x, origin_z;

        public void UpdateSizeFromWidthDepth()
        {
            size = new Vector2(width * nodeSize, depth * nodeSize);
            GenerateMatrix();
        }

        public void GenerateMatrix()
        {
            origin_x = center.x - size.x * 0.5f;
            origin_z = center.z - size.y * 0.5f;
        }

        public void SetUpOffsetsAndCosts()
        {
            // Costs in thousandths of a world unit, as A* counts them.
            for (int i = 0; i < 8; ++i)
                costs[i] = (i < 4 ? 1000f : 1414f) * nodeSize;
        }

        public Vector3 GetNodePosition(int index, int y_offset)
        {
            int x = index % width, z = index / width;
            return new Vector3(origin_x + (x + 0.5f) * nodeSize, center.y + y_offset * 0.001f, origin_z + (z + 0.5f) * nodeSize);
        }

        public void CalculateConnections(GridNode[] grid, int x, int z, GridNode node)
        {
            node.ResetConnectionsInternal();
            if (!node.Walkable)
                return;
            // Neighbours join on walkability alone in this stub; the real grid graph also drops
            // links whose height difference exceeds maxClimb.
            for (int i = 0; i < 8; ++i)
            {
                int nx = x + dx[i], nz = z + dz[i];
                if (nx < 0 || nz < 0 || nx >= width || nz >= depth || !grid[nz * width + nx].Walkable)
                    continue;
                if (i >= 4 && !(node.HasConnection(i - 4) && node.HasConnection((i - 3) % 4)))
                    continue;
                node.connections |= 1 << i;
            }
        }

        /// <summary>Erosion narrows walkable areas by erodeIterations; the game keeps it at 0.</summary>
        public int erodeIterations = 0;

        public void ErodeWalkableArea()
        {
            for (int it = 0; it < erodeIterations; ++it)
            {
                var edge = new List<GridNode>();
                foreach (var n in nodes)
                    if (n.Walkable && (n.connections & 0xF) != 0xF)
                        edge.Add(n);
                foreach (var n in edge)
                    n.Walkable = false;
                RecalculateConnections(0, 0, width - 1, depth - 1);
            }
        }

        /// <summary>The nodes whose centres lie inside the bounds (on XZ) and the shape, if any.</summary>
        public List<GraphNode> GetNodesInArea(Bounds b, GraphUpdateShape shape = null)
        {
            var res = new List<GraphNode>();
            int x0, z0, x1, z1;
            Rect(b, out x0, out z0, out x1, out z1);
            for (int z = z0; z <= z1; ++z)
                for (int x = x0; x <= x1; ++x)
                {
                    var n = nodes[z * width + x];
                    if (shape == null || shape.Contains(n.position))
                        res.Add(n);
                }
            return res;
        }

        void Rect(Bounds b, out int x0, out int z0, out int x1, out int z1)
        {
            x0 = Math.Max(0, (int)Math.Ceiling((b.min.x - origin_x) / nodeSize - 0.5f));
            z0 = Math.Max(0, (int)Math.Ceiling((b.min.z - origin_z) / nodeSize - 0.5f));
            x1 = Math.Min(width - 1, (int)Math.Floor((b.max.x - origin_x) / nodeSize - 0.5f));
            z1 = Math.Min(depth - 1, (int)Math.Floor((b.max.z - origin_z) / nodeSize - 0.5f));
        }

        void RecalculateConnections(int x0, int z0, int x1, int z1)
        {
            for (int z = Math.Max(0, z0); z <= Math.Min(depth - 1, z1); ++z)
                for (int x = Math.Max(0, x0); x <= Math.Min(width - 1, x1); ++x)
                    CalculateConnections(nodes, x, z, nodes[z * width + x]);
        }

        internal override void UpdateArea(GraphUpdateObject guo)
        {
            if (nodes == null || nodes.Length == 0)
                return;
            int x0, z0, x1, z1;
            Rect(guo.bounds, out x0, out z0, out x1, out z1);
            // updatePhysics and updateErosion are not read by this stub; the real grid graph
            // rechecks collision in the area, and erosion around it, when they are set.
            for (int z = z0; z <= z1; ++z)
                for (int x = x0; x <= x1; ++x)
                {
                    var n = nodes[z * width + x];
                    if (guo.modifyWalkability)
                        n.Walkable = guo.setWalkability;
                    n.Penalty = (uint)(n.Penalty + guo.addPenalty);
                }
            if (guo.modifyWalkability)
                RecalculateConnections(x0 - 1, z0 - 1, x1 + 1, z1 + 1);
        }

        internal IEnumerable<GridNode> Neighbours(GridNode n)
        {
            int x = n.NodeInGridIndex % width, z = n.NodeInGridIndex / width;
            for (int i = 0; i < 8; ++i)
                if (n.HasConnection(i))
                    yield return nodes[(z + dz[i]) * width + x + dx[i]];
        }

        internal override NNInfo GetNearest(Vector3 pos, NNConstraint c, float max_dist)
        {
            var info = new NNInfo();
            if (nodes == null || nodes.Length == 0)
                return info;
            int cx = Math.Min(width - 1, Math.Max(0, (int)Math.Floor((pos.x - origin_x) / nodeSize)));
            int cz = Math.Min(depth - 1, Math.Max(0, (int)Math.Floor((pos.z - origin_z) / nodeSize)));
            float best = float.PositiveInfinity;
            int max_ring = (int)Math.Ceiling(max_dist / nodeSize) + 1;
            // Rings of cells around the nearest cell; a ring further than the best find can stop it.
            for (int r = 0; r <= max_ring; ++r)
            {
                if ((r - 1) * nodeSize > Math.Sqrt(best))
                    break;
                for (int z = cz - r; z <= cz + r; ++z)
                    for (int x = cx - r; x <= cx + r; ++x)
                    {
                        if (Math.Abs(x - cx) != r && Math.Abs(z - cz) != r)
                            continue;
                        if (x < 0 || z < 0 || x >= width || z >= depth)
                            continue;
                        var n = nodes[z * width + x];
                        if (c != null && !c.Suitable(n))
                            continue;
                        float d = c != null && c.distanceXZ
                            ? (n.position.x - pos.x) * (n.position.x - pos.x) + (n.position.z - pos.z) * (n.position.z - pos.z)
                            : (n.position - pos).sqrMagnitude;
                        if (d < best && (r == 0 || d <= max_dist * max_dist))
                        {
                            best = d;
                            info.node = n;
                        }
                    }
            }
            // This stub gives the node centre; the real grid graph clamps the query point into the
            // node's cell.
            if (info.node != null)
                info.clampedPosition = info.node.position;
            return info;
        }

        /// <summary>A* from p.startNode to p.endNode over walkable, tag-enabled nodes; fills p.path.</summary>
        internal static bool Search(ABPath p)
        {
            var start = (GridNode)p.startNode;
            var goal = (GridNode)p.endNode;
            var g = GridNode.GetGridGraph(start.GraphIndex);
            var cost = new Dictionary<GridNode, float> { { start, 0 } };
            var parent = new Dictionary<GridNode, GridNode>();
            var closed = new HashSet<GridNode>();
            var open = new PriorityQueue<GridNode, float>();
            open.Enqueue(start, 0);
            while (open.Count > 0)
            {
                var n = open.Dequeue();
                if (!closed.Add(n))
                    continue;
                if (n == goal)
                {
                    p.path.Clear();
                    for (var k = goal; k != start; k = parent[k])
                        p.path.Insert(0, k);
                    p.path.Insert(0, start);
                    return true;
                }
                int x = n.NodeInGridIndex % g.width;
                foreach (var m in g.Neighbours(n))
                {
                    if (!m.Walkable || (p.enabledTags >> (int)m.Tag & 1) == 0 || closed.Contains(m))
                        continue;
                    float tag_penalty = p.tagPenalties != null && m.Tag < p.tagPenalties.Length ? p.tagPenalties[m.Tag] : 0;
                    float step = m.NodeInGridIndex % g.width == x || m.NodeInGridIndex / g.width == n.NodeInGridIndex / g.width ? g.costs[0] : g.costs[4];
                    float c = cost[n] + step + m.Penalty + tag_penalty;
                    if (cost.TryGetValue(m, out var old) && old <= c)
                        continue;
                    cost[m] = c;
                    parent[m] = n;
                    open.Enqueue(m, c + (m.position - goal.position).magnitude * 1000f);
                }
            }
            return false;
        }
    }
}
