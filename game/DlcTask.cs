/*
 * Tracks one DLC download job for a location. Start resets the progress fields, sums the total
 * size, advances a stamp, logs a start event and runs a coroutine on G.self. That coroutine
 * expands script-linked items and loads the list through DlcLoader, which reports error and
 * progress through a callback. A finished job stays visible until Take is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace game
{
    public class DlcTask
    {
        public bool busy { get; private set; }
        /// <summary>
        /// Each Start moves current_stamp ahead, and Take copies it to last_taken_stamp. A job is
        /// therefore empty once taken and done when it has been started, not taken, and is no
        /// longer busy.
        /// </summary>
        public bool empty { get { return current_stamp == last_taken_stamp; } }
        public bool done { get { return !empty && !busy; } }
        public string error { get; private set; }
        public uint loc_id { get; private set; }
        public List<ConfDlcItem> curr_downloads { get; private set; }

        public uint total_size { get; private set; }
        /// <summary>
        /// Estimated from the progress fraction; for example, 0.5 of a 4 MB total reports 2 MB.
        /// </summary>
        public uint loaded_size { get { return (uint)(total_size * progress); } }

        public float total_mb { get { return total_size / 1024f / 1024f; } }
        public float loaded_mb { get { return total_mb * progress; } }

        public float progress { get; private set; }

        private int current_stamp = 0;
        private int last_taken_stamp = 0;

        public DlcTask() {}

        private IEnumerator _Start(MonoBehaviour mono, List<ConfDlcItem> new_download)
        {
            // Items pulled in from a script are appended to the same list, and k is refreshed so
            // they are visited too; this also expands scripts that are nested inside them.
            for (int k = new_download.Count, i = 0; i < k; ++i)
            {
                var dlc = new_download[i];
                if (dlc.script)
                {
                    new_download.AddRange(dlc.script.dlc);
                    k = new_download.Count;
                }
            }
            try
            {
                DlcLoader loader = new DlcLoader();
                yield return mono.StartCoroutine(loader.LoadAll(new_download, (string _err, int _idx, float _progress) =>
                {
                    error = _err;
                    progress = _progress;
                }));
            }
            finally
            {
                // Clears busy in finally, once the loader coroutine has returned or the iterator
                // exits with an exception.
                busy = false;
            }
        }

        private string GetShortId()
        {
            var dungeon = WorldNavigator.FindDungeonForLocation(this.loc_id);
            if (dungeon == null)
                return null;
            return dungeon.GetStrId().Replace("@location/", string.Empty).ToLower();
        }

        private void TrackEvent(string e)
        {
            const string EVENT = "/dlc/{0}/{1}";
            var dungeonId = GetShortId();
            // Builds a path of the form /dlc/<short id>/<event>, using "location" when there is no
            // dungeon id.
            var event_path = string.Format(EVENT, dungeonId ?? "location", e);

            NStats.Event(event_path, 1);
        }

        public void Start(uint loc_id, List<ConfDlcItem> new_download)
        {
            this.loc_id = loc_id;
            // A new job: the windows follow it until it is taken.
            busy = true;
            error = null;
            progress = 0f;
            curr_downloads = new_download;
            total_size = GameExtensions.GetTotalSize(new_download);
            ++current_stamp;
            TrackEvent("start");
            G.self.StartCoroutine(_Start(G.self, new_download));
        }

        public void Take()
        {
            this.last_taken_stamp = this.current_stamp;
        }

    }
}
