// Stands in for the A* Pathfinding Project's Seeker component and its start/end modifier: it
// starts paths for its unit with the unit's traversable tags and tag penalties, and on completion
// moves the first and last points onto the start and end nodes.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public class TagMask
    {
        public int tagsChange;
        public int tagsSet;

        public TagMask(int change, int set)
        {
            tagsChange = change;
            tagsSet = set;
        }
    }

    public class StartEndModifier
    {
        public enum Exactness
        {
            SnapToNode,
            Original,
            ClosestOnNode
        }

        public bool addPoints;
        public Exactness exactStartPoint = Exactness.ClosestOnNode;
        public Exactness exactEndPoint = Exactness.ClosestOnNode;
        public bool useRaycasting;
        public int mask = -1;
        public bool useGraphRaycasting;

        internal void Apply(ABPath p)
        {
            if (p.error || p.vectorPath.Count == 0)
                return;
            // A path inside one node still goes from the start point to the end point.
            if (p.vectorPath.Count < 2 && !addPoints)
                p.vectorPath.Add(p.vectorPath[0]);
            var start = Point(p.startNode, p.originalStartPoint, exactStartPoint);
            var end = Point(p.endNode, p.originalEndPoint, exactEndPoint);
            if (addPoints)
            {
                p.vectorPath.Insert(0, start);
                p.vectorPath.Add(end);
            }
            else
            {
                p.vectorPath[0] = start;
                p.vectorPath[p.vectorPath.Count - 1] = end;
            }
        }

        static Vector3 Point(GraphNode node, Vector3 original, Exactness exactness)
        {
            switch (exactness)
            {
            case Exactness.Original:
                return original;
            case Exactness.SnapToNode:
                return node.position;
            default:
                // The point of the node's cell closest to the original point.
                var grid = GridNode.GetGridGraph(node.GraphIndex);
                float half = grid != null ? grid.nodeSize * 0.5f : 0f;
                var p = node.position;
                return new Vector3(Math.Min(p.x + half, Math.Max(p.x - half, original.x)), p.y,
                                   Math.Min(p.z + half, Math.Max(p.z - half, original.z)));
            }
        }
    }
}

public class Seeker : MonoBehaviour
{
    public Color gizmoColor = new Color(0.3f, 1f, 0.3f, 1f);
    public bool drawGizmos = true;
    public bool detailedGizmos;
    public bool saveGetNearestHints = true;
    public Pathfinding.StartEndModifier startEndModifier = new Pathfinding.StartEndModifier();
    public Pathfinding.TagMask traversableTags = new Pathfinding.TagMask(-1, -1);
    public int[] tagPenalties = new int[32];

    public Pathfinding.OnPathDelegate pathCallback;
    public Pathfinding.OnPathDelegate preProcessPath;
    public Pathfinding.OnPathDelegate postProcessOriginalPath;
    public Pathfinding.OnPathDelegate postProcessPath;

    public List<Vector3> lastCompletedVectorPath;
    public List<Pathfinding.GraphNode> lastCompletedNodePath;

    protected Pathfinding.Path path;

    public bool IsDone()
    {
        return path == null || path.GetState() >= PathState.Returned;
    }

    public Pathfinding.Path StartPath(Vector3 start, Vector3 end)
    {
        return StartPath(start, end, null);
    }

    public Pathfinding.Path StartPath(Vector3 start, Vector3 end, Pathfinding.OnPathDelegate callback)
    {
        var p = Pathfinding.ABPath.Construct(start, end, callback);
        p.seeker = this;
        p.enabledTags = traversableTags.tagsSet;
        p.tagPenalties = tagPenalties;
        if (preProcessPath != null)
            preProcessPath(p);
        // An earlier path still running is only dropped here and its completion ignored; the real
        // Seeker marks it as failed when a new one starts.
        path = p;
        AstarPath.StartPath(p);
        return p;
    }

    internal void OnPathComplete(Pathfinding.Path p)
    {
        if (p != path)
            return;
        if (postProcessOriginalPath != null)
            postProcessOriginalPath(p);
        var ab = p as Pathfinding.ABPath;
        if (ab != null)
            startEndModifier.Apply(ab);
        if (postProcessPath != null)
            postProcessPath(p);
        if (!p.error)
        {
            lastCompletedVectorPath = p.vectorPath;
            lastCompletedNodePath = p.path;
        }
        if (pathCallback != null)
            pathCallback(p);
    }

    /// <summary>Drops the path in progress, as when the component is destroyed.</summary>
    public void OnDestroy()
    {
        path = null;
    }
}
