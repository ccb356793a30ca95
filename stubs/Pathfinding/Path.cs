// Stands in for the A* Pathfinding Project's paths (Pathfinding.Path, ABPath) and path states:
// a path is queued by Seeker.StartPath, searched by AstarPath.Update, and then holds the nodes and
// points the units walk along.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Created, PathQueue, Processing, ReturnQueue, Returned as in A*; INVALID and Error are
/// what the game reports for no path.</summary>
public enum PathState
{
    INVALID = -1,
    Created = 0,
    PathQueue = 1,
    Processing = 2,
    Returned = 4,
    Error = 5
}

namespace Pathfinding
{
    public delegate void OnPathDelegate(Path p);

    public abstract class Path
    {
        public List<Vector3> vectorPath = new List<Vector3>();
        public List<GraphNode> path = new List<GraphNode>();
        public OnPathDelegate callback;
        public Seeker seeker;
        public int enabledTags = -1;
        public int[] tagPenalties;
        public string errorLog = string.Empty;

        public bool error { get; private set; }
        internal PathState state = PathState.Created;
        bool calculated;
        readonly List<object> claimed = new List<object>();

        public PathState GetState()
        {
            return state;
        }

        /// <summary>True once the search has ended, found or failed.</summary>
        public bool IsDone()
        {
            return calculated;
        }

        public void Claim(object o)
        {
            claimed.Add(o);
        }

        public void Release(object o)
        {
            claimed.Remove(o);
        }

        public float GetTotalLength()
        {
            float len = 0;
            for (int i = 1; i < vectorPath.Count; ++i)
                len += (vectorPath[i] - vectorPath[i - 1]).magnitude;
            return len;
        }

        internal void Fail(string msg)
        {
            error = true;
            errorLog = msg;
            vectorPath.Clear();
            path.Clear();
        }

        internal abstract void Search(AstarPath astar);

        internal void Complete()
        {
            calculated = true;
            state = PathState.Returned;
            if (seeker != null)
                seeker.OnPathComplete(this);
            if (callback != null)
                callback(this);
        }
    }

    public class ABPath : Path
    {
        public Vector3 originalStartPoint, originalEndPoint;
        public GraphNode startNode, endNode;

        public static ABPath Construct(Vector3 start, Vector3 end, OnPathDelegate callback)
        {
            return new ABPath { originalStartPoint = start, originalEndPoint = end, callback = callback };
        }

        internal override void Search(AstarPath astar)
        {
            var start_c = new NNConstraint { tags = enabledTags };
            startNode = astar.GetNearest(originalStartPoint, start_c).node;
            if (startNode == null)
            {
                Fail("Couldn't find a close node to the start point");
                return;
            }
            // As A* does, the end is the nearest node the start can reach.
            var end_c = new NNConstraint { tags = enabledTags, constrainArea = true, area = (int)startNode.Area };
            endNode = astar.GetNearest(originalEndPoint, end_c).node;
            if (endNode == null)
            {
                Fail("Couldn't find a close node to the end point");
                return;
            }
            if (!GridGraph.Search(this))
            {
                Fail("Searched whole area but could not find target");
                return;
            }
            vectorPath.Clear();
            foreach (var n in path)
                vectorPath.Add(n.position);
        }
    }
}
