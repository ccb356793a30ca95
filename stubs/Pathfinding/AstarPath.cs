// Stands in for the A* Pathfinding Project's scene object (AstarPath, AstarData, NNConstraint,
// NNInfo): it holds the graphs, answers nearest-node queries under constraints, applies graph
// updates, flood-fills connected areas and searches the queued paths on each Update.
using System;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

namespace Pathfinding
{
    public struct NNInfo
    {
        public GraphNode node;
        public Vector3 clampedPosition;
    }

    public class NNConstraint
    {
        public int graphMask = -1;
        public bool constrainArea;
        public int area = -1;
        public bool constrainWalkability = true;
        public bool walkable = true;
        public bool distanceXZ;
        public bool constrainTags = true;
        public int tags = -1;

        public virtual bool Suitable(GraphNode node)
        {
            if (constrainWalkability && node.Walkable != walkable)
                return false;
            if (constrainArea && area >= 0 && node.Area != area)
                return false;
            if (constrainTags && (tags >> (int)node.Tag & 1) == 0)
                return false;
            return true;
        }

        /// <summary>Walkable nodes of any tag; a new object on each call.</summary>
        public static NNConstraint Default { get { return new NNConstraint(); } }

        /// <summary>Any node; a new object on each call.</summary>
        public static NNConstraint None
        {
            get { return new NNConstraint { constrainWalkability = false, constrainTags = false }; }
        }
    }

    public class AstarData
    {
        readonly AstarPath active;
        public NavGraph[] graphs = new NavGraph[0];

        public AstarData(AstarPath active)
        {
            this.active = active;
        }

        public NavGraph CreateGraph(Type type)
        {
            var g = (NavGraph)Activator.CreateInstance(type);
            g.active = active;
            return g;
        }

        public void AddGraph(NavGraph graph)
        {
            graph.active = active;
            graph.graphIndex = (uint)graphs.Length;
            Array.Resize(ref graphs, graphs.Length + 1);
            graphs[graphs.Length - 1] = graph;
        }

        public int GetGraphIndex(NavGraph graph)
        {
            return Array.IndexOf(graphs, graph);
        }
    }
}

public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    public AstarData astarData;
    public float maxNearestNodeDistance = 100;
    readonly Queue<Path> queue = new Queue<Path>();

    public AstarPath()
    {
        astarData = new AstarData(this);
    }

    void Awake()
    {
        active = this;
    }

    /// <summary>Queues a path; it is searched on the next Update of the active AstarPath.</summary>
    public static void StartPath(Path p)
    {
        if (active == null)
        {
            p.Fail("No AstarPath object found in the scene");
            p.Complete();
            return;
        }
        p.state = PathState.PathQueue;
        active.queue.Enqueue(p);
    }

    public void Update()
    {
        // This stub searches every queued path to the end within one Update; the real AstarPath
        // spreads the work over threads or several frames.
        while (queue.Count > 0)
        {
            var p = queue.Dequeue();
            p.state = PathState.Processing;
            p.Search(this);
            p.Complete();
        }
    }

    public NNInfo GetNearest(Vector3 position)
    {
        return GetNearest(position, NNConstraint.None);
    }

    public NNInfo GetNearest(Vector3 position, NNConstraint constraint)
    {
        var best = new NNInfo();
        float best_dist = float.PositiveInfinity;
        foreach (var g in astarData.graphs)
        {
            if (constraint != null && (constraint.graphMask >> (int)g.graphIndex & 1) == 0)
                continue;
            // Every query here stops at maxNearestNodeDistance; in the real project a constraint
            // with constrainDistance off, as None has, lifts that limit.
            var info = g.GetNearest(position, constraint, maxNearestNodeDistance);
            if (info.node == null)
                continue;
            float d = (info.node.position - position).sqrMagnitude;
            if (d < best_dist)
            {
                best_dist = d;
                best = info;
            }
        }
        return best;
    }

    public void UpdateGraphs(GraphUpdateObject guo)
    {
        foreach (var g in astarData.graphs)
            g.UpdateArea(guo);
        if (guo.requiresFloodFill)
            FloodFill();
    }

    /// <summary>Numbers the connected walkable areas (from 1); unwalkable nodes get area 0.</summary>
    public void FloodFill()
    {
        uint area = 0;
        foreach (var g in astarData.graphs)
        {
            var grid = g as GridGraph;
            if (grid == null || grid.nodes == null)
                continue;
            foreach (var n in grid.nodes)
                n.Area = 0;
            var stack = new Stack<GridNode>();
            foreach (var seed in grid.nodes)
            {
                if (!seed.Walkable || seed.Area != 0)
                    continue;
                seed.Area = ++area;
                stack.Push(seed);
                while (stack.Count > 0)
                {
                    var n = stack.Pop();
                    foreach (var m in grid.Neighbours(n))
                    {
                        if (m.Walkable && m.Area == 0)
                        {
                            m.Area = area;
                            stack.Push(m);
                        }
                    }
                }
            }
        }
    }
}
